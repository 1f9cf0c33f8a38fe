using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

// ReSharper disable InconsistentNaming

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary> 单墙配筋集合 </summary>
    [PrivateImplementionDetails]
    public class XcBaseOneWallRebar:XcBaseBreakFloor
    {
        /// <summary>
        /// Wall that the slabs meet along. Its extracted geometry is stored next to it.
        /// </summary>
        public Element midWall { get; set; }
        public XcWallInfo wallGemotry { get; set; }
    }
}
