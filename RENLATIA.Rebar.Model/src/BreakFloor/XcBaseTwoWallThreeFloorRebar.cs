/*
 * Extends the single-wall rebar data with geometry records for an upper and a lower wall and an
 * outer bottom-bar offset width.
 */
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    [PrivateImplementionDetails]
    public class XcBaseTwoWallThreeFloorRebar:XcBaseOneWallRebar
    {
        public XcWallInfo wallUpGemotry { get; set; }
        public XcWallInfo wallDownGemotry { get; set; }
        //位于两道墙之间分割不同截面下层板 外侧底筋 错台宽度
        public double OutRebarSpace { get; set; }
    }
}
