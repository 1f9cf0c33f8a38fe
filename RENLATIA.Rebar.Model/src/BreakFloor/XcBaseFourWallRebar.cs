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

        /// <summary>
        /// The wall corners whose vertical bars are made: left and right of the wall, below and
        /// above it.
        /// </summary>
        public bool IsLeftUp { get; set; }
        public bool IsRightUp { get; set; }
        public bool IsLeftDown { get; set; }
        public bool IsRightDown { get; set; }
    }
}
