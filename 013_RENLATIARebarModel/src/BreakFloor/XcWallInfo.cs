using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Holds the geometry of a wall that a floor break crosses.
    /// </summary>
    public class XcWallInfo
    {
        public XcWallInfo(Document doc, Element wall, XYZ BreakFloorDirection)
        {
            throw new ApplicationException();
        }

        public static List<Line> GetFaceLine(Document doc, Element element, XYZ faceDir)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The four corner points are returned through the ref arguments, so callers must pass
        /// variables.
        /// </summary>
        public static void GetStartPoint(List<Line> lines, double thickness, double height,
            ref XYZ leftDownPoint, ref XYZ rightDownPoint, ref XYZ leftUpPoint, ref XYZ rightUpPoint, XYZ orientation)
        {
            throw new ApplicationException();
        }

        public double wallWidth { get; set; }
        public double wallHeight { get; set; }
        public double wallLength { get; set; }
        public XYZ wallDirection { get; set; }
        public XYZ verticalDirection { get; set; }
        /// <summary>
        /// The four corner points below come from GetStartPoint.
        /// </summary>
        public XYZ sLeftDownPoint { get; set; }
        public XYZ sRightDownPoint { get; set; }
        public XYZ sUpLeftPoint { get; set; }
        public XYZ sUpRightPoint { get; set; }
        public double Cover { get; set; }
    }
}
