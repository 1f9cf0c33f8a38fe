using System.Collections.Generic;
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.ColumnCap
{
    /// <summary>
    /// Single plate with one rebar set. Unlike the cap types it stores contours and bottom lines
    /// but no bottom face.
    /// </summary>
    [PrivateImplementionDetails]
    public class XcOnePlate : XcBaseColumnCap
    {
        public double f { get; set; }
        public double x1 { get; set; }
        public double y1 { get; set; }
        public double h { get; set; }
        public string XDirectionCarryRebar { get; set; }
        public string YDirectionCarryRebar { get; set; }
        public string CloseStirrupRebar { get; set; }

        /// <summary>
        /// The protected contour is kept separately from the raw inner contour.
        /// </summary>
        public List<Line> innerContour { get; set; }
        public List<Line> protectedInnerContour { get; set; }
        public Line bottomLinex { get; set; }
        public Line bottomLiney { get; set; }
    }
}
