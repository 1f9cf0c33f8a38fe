/*
 * Holds the inputs and derived geometry for a single plate: one set of bar texts, the inner and
 * protected inner contours, and two bottom reference lines. The constructor only forwards the
 * element and model to XcBaseColumnCap, so the lists and lines stay null until assigned from
 * outside.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.ColumnCap
{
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

        public List<Line> innerContour { get; set; }
        public List<Line> protectedInnerContour { get; set; }
        public Line bottomLinex { get; set; }
        public Line bottomLiney { get; set; }

        /// <summary>
        /// 单托板构造函数
        /// </summary>
        /// <param name="element">柱帽图元</param>
        /// <param name="model">柱帽的参数</param>
        public XcOnePlate(Element element, XcUIBaseColumnCap model) : base(element, model)
        {
        }
    }
}
