/*
 * Pairs two single-wall rebar sets with a lower-floor type on top of the shared break-floor data,
 * keeping each wall's bars in its own XcBaseOneWallRebar.
 */
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    [PrivateImplementionDetails]
    public class XcBaseTwoWallRebar : XcBaseBreakFloor
    {
        public DownFloorType downFloorType { get; set; }
        public XcBaseOneWallRebar oneWallRebar { get; set; }
        public XcBaseOneWallRebar twoWallRebar { get; set; }
        //只出现在两墙之间分割不同截面下层板中 位于两道墙之间的 外侧底筋 错台宽度
        public double OutRebarSpace { get; set; }
    }
}
