/*
 * Holds the inputs and derived geometry for a column cap combined with a plate: two sets of bar
 * texts, the plate's bottom face, contours and reference lines, the column's bottom face and
 * edges, and side faces grouped by direction. The constructor only hands the element and model to
 * XcBaseColumnCap, so every property here keeps its default, null or zero, until filled from
 * outside. The private predicates read colbottomLinex and colbottomLiney, so those must be set
 * before they run.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using PvLogiciels.dotNetProtector;

using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.Model.ColumnCap
{
    [PrivateImplementionDetails]
    public class XcColumnCapAndPlate : XcBaseColumnCap
    {
        public double f { get; set; }
        public double x1 { get; set; }
        public double y1 { get; set; }
        public double h1 { get; set; }
        public double x2 { get; set; }
        public double y2 { get; set; }
        public double x3 { get; set; }
        public double y3 { get; set; }
        public double h2 { get; set; }
        public string XDirectionCarryRebar { get; set; }
        public string YDirectionCarryRebar { get; set; }
        public string CloseStirrupRebar { get; set; }
        public string XDirectionCarryRebar2 { get; set; }
        public string YDirectionCarryRebar2 { get; set; }
        public string CloseStirrupRebar2 { get; set; }

        public PlanarFace plateBottomFace { get; set; }
        public List<Line> plateinnerContour { get; set; }
        public List<Line> plateprotectedInnerContour { get; set; }
        public Line platebottomLinex { get; set; }
        public Line platebottomLiney { get; set; }

        public PlanarFace colbottomFace { get; set; }
        public List<Line> colbottomEdges { get; set; }
        public Line colbottomLinex { get; set; }
        public Line colbottomLiney { get; set; }

        public List<PlanarFace> NoUpAndDownFacesX { get; set; }
        public List<PlanarFace> NoUpAndDownFacesY { get; set; }

        public Dictionary<XYZ, List<Line>> NormalAndNoParallelines { get; set; }

        /// <summary>
        /// Passes when the face normal is within about 0.57 degrees of perpendicular to
        /// colbottomLinex (absolute cosine under 0.01); a normal of (0,1,0) against an x line gives
        /// 0 and passes.
        /// </summary>
        private bool checkNoUpAndDownFacesX(PlanarFace n)
        {
            return Math.Abs(n.FaceNormal.DotProduct(colbottomLinex.Direction)) < 0.01;
        }
        private bool checkNoUpAndDownFacesY(PlanarFace n)
        {
            return Math.Abs(n.FaceNormal.DotProduct(colbottomLiney.Direction)) < 0.01;
        }
        /// <summary>
        /// Negates XcLineUtilitys.CheckDirection against colbottomLinex, so it can filter line
        /// lists.
        /// </summary>
        private bool packageFaceLinex(Line n)
        {
            return !XcLineUtilitys.CheckDirection(n, colbottomLinex, 2);
        }

        private bool packageFaceLiney(Line n)
        {
            return !XcLineUtilitys.CheckDirection(n, colbottomLiney, 2);
        }

        /// <summary>
        /// 柱帽加托板构造函数
        /// </summary>
        /// <param name="element">柱帽图元</param>
        /// <param name="model">柱帽的参数</param>
        public XcColumnCapAndPlate(Element element, XcUIBaseColumnCap model) : base(element, model)
        {
        }
    }
}
