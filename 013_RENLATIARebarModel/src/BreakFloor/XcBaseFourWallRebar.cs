using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Support spread over four walls. Each wall holds its own wall element and geometry.
    /// </summary>
    [PrivateImplementionDetails]
    public class XcBaseFourWallRebar : XcBaseBreakFloor
    {
        /// <summary>
        /// The four walls are named fields, not a list, so their count is fixed at four.
        /// </summary>
        public XcBaseOneWallRebar oneWallRebar { get; set; }
        public XcBaseOneWallRebar twoWallRebar { get; set; }
        public XcBaseOneWallRebar threeWallRebar { get; set; }
        public XcBaseOneWallRebar fourWallRebar { get; set; }
    }
}
