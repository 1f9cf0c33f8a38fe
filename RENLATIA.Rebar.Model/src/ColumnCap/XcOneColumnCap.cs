/*
 * Holds the inputs and derived geometry for a single column cap: one set of bar texts, the bottom
 * face with its edges and two reference lines, an extension length, and side faces grouped by
 * direction. The constructor only forwards to XcBaseColumnCap, so every property here keeps its
 * default until set from outside. The private predicates read bottomLinex and bottomLiney, so both
 * must be assigned before any of them runs.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using PvLogiciels.dotNetProtector;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.Model.ColumnCap
{
    [PrivateImplementionDetails]
    public class XcOneColumnCap : XcBaseColumnCap
    {
        public double f { get; set; }
        public double x1 { get; set; }
        public double y1 { get; set; }
        public double h { get; set; }
        public double x2 { get; set; }
        public double y2 { get; set; }

        public string XDirectionCarryRebar { get; set; }
        public string YDirectionCarryRebar { get; set; }
        public string CloseStirrupRebar { get; set; }

        public PlanarFace bottomFace { get; set; }
        public List<Line> bottomEdges { get; set; }
        public Line bottomLinex { get; set; }
        public Line bottomLiney { get; set; }
        public double StrechFloorLen { get; set; }

        public List<PlanarFace> NoUpAndDownFacesX { get; set; }
        public List<PlanarFace> NoUpAndDownFacesY { get; set; }

        public Dictionary<XYZ, List<Line>> NormalAndNoParallelines { get; set; }
        /// <summary>
        /// Perpendicular test using the Revit default tolerance on the projected component.
        /// </summary>
        private bool checkNoUpAndDownFacesX(PlanarFace n)
        {
            // Projects the normal onto bottomLinex and passes when that projection is almost zero;
            // a normal of (1,0,0) against an x line yields (1,0,0) and fails, while (0,1,0) yields
            // zero and passes.
            return bottomLinex.Direction.Multiply(n.FaceNormal.DotProduct(bottomLinex.Direction)).IsAlmostEqualTo(XYZ.Zero);
        }
        private bool checkNoUpAndDownFacesY(PlanarFace n)
        {
            return bottomLiney.Direction.Multiply(n.FaceNormal.DotProduct(bottomLiney.Direction)).IsAlmostEqualTo(XYZ.Zero);
        }
        /// <summary>
        /// Checks the line against bottomLiney and negates the result, giving the same answer as
        /// packageFaceLiney1.
        /// </summary>
        private bool packageFaceLinex(Line n)
        {
            return !XcLineUtilitys.CheckDirection(n, bottomLiney, 2);
        }

        /// <summary>
        /// Checks against bottomLinex.
        /// </summary>
        private bool packageFaceLiney(Line n)
        {
            return !XcLineUtilitys.CheckDirection(n, bottomLinex, 2);
        }

        private bool packageFaceLiney1(Line n)
        {
            return !XcLineUtilitys.CheckDirection(n, bottomLiney, 2);
        }

        /// <summary>
        /// 单柱帽构造函数
        /// </summary>
        /// <param name="element">柱帽图元</param>
        /// <param name="model">柱帽的参数</param>
        public XcOneColumnCap(Element element, XcUIBaseColumnCap model) : base(element, model)
        {
        }
    }
}
