/*
 * Holds the inputs and derived geometry for two plates, split into a max-prefixed and a
 * min-prefixed group: each group has a bottom face, an inner and a protected inner contour, and
 * two bottom reference lines, and there are two sets of bar texts, the second suffixed 2. The
 * constructor only forwards the element and model to XcBaseColumnCap, so every face, list and line
 * here stays null until assigned, and code reading them must fill both groups first.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.ColumnCap
{
    [PrivateImplementionDetails]
    public class XcTwoPlate : XcBaseColumnCap
    {
        public double f { get; set; }
        public double x1 { get; set; }
        public double y1 { get; set; }
        public double h1 { get; set; }
        public double x2 { get; set; }
        public double y2 { get; set; }
        public double h2 { get; set; }

        public string XDirectionCarryRebar { get; set; }
        public string YDirectionCarryRebar { get; set; }
        public string CloseStirrupRebar { get; set; }
        public string XDirectionCarryRebar2 { get; set; }
        public string YDirectionCarryRebar2 { get; set; }
        public string CloseStirrupRebar2 { get; set; }

        /// <summary>
        /// The min-prefixed group below mirrors these five members.
        /// </summary>
        public List<Line> maxinnerContour { get; set; }
        public List<Line> maxprotectedInnerContour { get; set; }
        public Line maxbottomLinex { get; set; }
        public Line maxbottomLiney { get; set; }
        public PlanarFace maxbottomFace { get; set; }

        public List<Line> mininnerContour { get; set; }
        public List<Line> minprotectedInnerContour { get; set; }
        public PlanarFace minbottomFace { get; set; }
        public Line minbottomLinex { get; set; }
        public Line minbottomLiney { get; set; }

        /// <summary>
        /// 双托板构造函数
        /// </summary>
        /// <param name="element">柱帽图元</param>
        /// <param name="model">柱帽的参数</param>
        public XcTwoPlate(Element element, XcUIBaseColumnCap model) : base(element, model)
        {
        }
    }
}
