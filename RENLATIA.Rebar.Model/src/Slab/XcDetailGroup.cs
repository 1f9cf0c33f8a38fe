/*
 * Wraps a Revit detail group together with the slab, support and rebar data used for it. The
 * constructor sets only the group, its document and its range line, so every other member keeps
 * its default (null, false or empty reference) until set.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;
using Floor = Autodesk.Revit.DB.Floor;

namespace RENLATIA.Rebar.Model.Slab
{
    public class XcDetailGroup
    {
        /// <summary>
        /// Readonly, so it is fixed to the group passed to the constructor.
        /// </summary>
        public readonly Group Group;

        public Line RangeLine { get; }

        public Line RebarMainLine { get; private set; }

        public RalvoZaGeo RebarGeo { get; }

        public Document Doc { get; set; }

        public Level Level { get; set; }

        public Floor Slab { get; }

        public XcSlab XcSlab { get; private set; }

        public bool IsSideMark { get; }

        public XYZ XVec { get; }

        public XYZ YVec { get; }
        public Element SupportElement { get; }
        public List<Element> SupportElementList { get; }

        public List<Floor> TwoSideSlab { get; set; }

        public List<Element> CrossElements { get; set; }

        public bool IsCrossSlab { get; }

        public double SlabElevation { get; }

        public Dictionary<XYZ, string> DicLocAndLen { get; }

        public bool IsAllSpreadRebarSame { get; }

        public List<Line> DetailGroupProfile { get; private set; }

        public XYZ IntersectPoint { get; set; }

        public bool IsCreateHorseRebar { get; set; }

        /// <summary>
        /// 详图组的构造函数
        /// </summary>
        /// <param name="detailGroup">详图组</param>
        public XcDetailGroup(Group detailGroup)
        {
            Group = detailGroup;
            // Taken from the group itself, so it always refers to the group's own document.
            Doc = detailGroup.Document;
            // Null when the group's location is not curve-based or its curve is not a straight
            // Line, such as an arc.
            RangeLine = detailGroup.Location is LocationCurve curve ? curve.Curve as Line : null;
        }
    }

}
