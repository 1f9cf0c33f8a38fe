using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Holds the geometry of a wall that a floor break crosses.
    /// </summary>
    public class XcWallInfo
    {
        /// <summary>
        /// The wall's size and directions from its location line, its height and its cover (the
        /// exterior face's), and the corners of its end face at the line's start, left to right
        /// along BreakFloorDirection.
        /// </summary>
        public XcWallInfo(Document doc, Element wall, XYZ BreakFloorDirection)
        {
            Line line = (Line)((LocationCurve)wall.Location).Curve;
            wallDirection = line.Direction;
            verticalDirection = XYZ.BasisZ;
            wallWidth = ((Wall)wall).Width;
            wallHeight = XcPartBreakFloorFunction.GetWallHeight(wall, doc);
            wallLength = line.Length;
            Cover = (doc.GetElement(wall.get_Parameter(BuiltInParameter.CLEAR_COVER_EXTERIOR)?.AsElementId()) as RebarCoverType)?.CoverDistance ?? 0;
            XYZ leftDownPoint = null, rightDownPoint = null, leftUpPoint = null, rightUpPoint = null;
            GetStartPoint(GetFaceLine(doc, wall, -wallDirection), wallWidth, wallHeight, ref leftDownPoint, ref rightDownPoint, ref leftUpPoint, ref rightUpPoint, BreakFloorDirection);
            sLeftDownPoint = leftDownPoint;
            sRightDownPoint = rightDownPoint;
            sUpLeftPoint = leftUpPoint;
            sUpRightPoint = rightUpPoint;
        }

        public static List<Line> GetFaceLine(Document doc, Element element, XYZ faceDir)
        {
            return XcPartBreakFloorFunction.GetFaceLine(doc, element, faceDir);
        }

        /// <summary>
        /// The four corner points are returned through the ref arguments, so callers must pass
        /// variables.
        /// </summary>
        public static void GetStartPoint(List<Line> lines, double thickness, double height,
            ref XYZ leftDownPoint, ref XYZ rightDownPoint, ref XYZ leftUpPoint, ref XYZ rightUpPoint, XYZ orientation)
        {
            // The lowest of the lines' leftmost ends (least along orientation); the others are
            // thickness along orientation and height up from it.
            leftDownPoint = lines.SelectMany(o => new[] { o.GetEndPoint(0), o.GetEndPoint(1) })
                .OrderBy(o => Math.Round(o.DotProduct(orientation), 9)).ThenBy(o => o.Z).First();
            rightDownPoint = leftDownPoint + orientation * thickness;
            leftUpPoint = leftDownPoint + XYZ.BasisZ * height;
            rightUpPoint = rightDownPoint + XYZ.BasisZ * height;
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
