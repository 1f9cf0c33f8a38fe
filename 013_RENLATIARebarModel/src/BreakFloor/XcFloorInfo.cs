using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Holds the geometry of a floor cut along a break direction. Lengths are Revit internal units.
    /// </summary>
    public class XcFloorInfo
    {
        public XcFloorInfo(Document doc, Element Floor, XYZ BreakFloorDirection, bool IsFourWall = false)
        {
            throw new ApplicationException();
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
            throw new ApplicationException();
        }

        private XYZ GetMaxPoint(Line upMaxLine, XYZ breakFloorDirection)
        {
            throw new ApplicationException();
        }

        public List<XYZ> GetFloorVertex(Document doc, Element ele)
        {
            throw new ApplicationException();
        }

        public List<Line> GetFloorLine(List<XYZ> points)
        {
            throw new ApplicationException();
        }

        public Line GetFloorLength(List<Line> lines, XYZ wallOrientation)
        {
            throw new ApplicationException();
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
