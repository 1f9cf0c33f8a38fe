using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Holds the geometry of a floor cut along a break direction. Lengths are Revit internal units.
    /// </summary>
    public class XcFloorInfo
    {
        /// <summary>
        /// The floor's length along BreakFloorDirection (its top face's edge most nearly along it),
        /// its thickness (the height of its box) and its cover (the top face's).
        /// </summary>
        public XcFloorInfo(Document doc, Element Floor, XYZ BreakFloorDirection, bool IsFourWall = false)
        {
            FloorLength = GetFloorLength(GetFloorLine(GetFloorVertex(doc, Floor)), BreakFloorDirection).Length;
            BoundingBoxXYZ box = Floor.get_BoundingBox(null);
            FloorThick = box.Max.Z - box.Min.Z;
            Cover = (doc.GetElement(Floor.get_Parameter(BuiltInParameter.CLEAR_COVER_TOP)?.AsElementId()) as RebarCoverType)?.CoverDistance ?? 0;
        }

        /// <summary>
        /// Overload for a stepped floor: an upper and a lower floor joined across a wall of the
        /// given width and direction.
        /// </summary>
        public XcFloorInfo(Document doc, Element UpFloor, Element DownFloor, double wallWidth, XYZ wallDirection, XYZ BreakFloorDirection)
        {
            throw new ApplicationException();
        }

        public static List<Line> GetFaceLine(Document doc, Element element, XYZ faceDir)
        {
            return XcPartBreakFloorFunction.GetFaceLine(doc, element, faceDir);
        }

        private XYZ GetMaxPoint(Line upMaxLine, XYZ breakFloorDirection)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The corners of the floor's top face, in their order round it.
        /// </summary>
        public List<XYZ> GetFloorVertex(Document doc, Element ele)
        {
            return GetFaceLine(doc, ele, XYZ.BasisZ).Select(o => o.GetEndPoint(0)).ToList();
        }

        /// <summary>
        /// The lines from each point to the next, the last back to the first.
        /// </summary>
        public List<Line> GetFloorLine(List<XYZ> points)
        {
            return XcLineUtilitys.GetCloseLines(points);
        }

        /// <summary>
        /// The line most nearly along wallOrientation.
        /// </summary>
        public Line GetFloorLength(List<Line> lines, XYZ wallOrientation)
        {
            return lines.OrderByDescending(o => Math.Abs(o.Direction.DotProduct(wallOrientation))).First();
        }
        public double FloorLength { get; set; }
        public double FloorThick { get; set; }
        public double Cover { get; set; }
        /// <summary>
        /// Length of the upper floor in the vertical direction.
        /// </summary>
        public double upFloorVerticalLength { get; set; }//上板竖直方向长度
        /// <summary>
        /// Vertical offset after stepping from one floor to the other.
        /// </summary>
        public double offsetVerticalSide { get; set; }//板换板后竖直方向偏移长度
    }
}
