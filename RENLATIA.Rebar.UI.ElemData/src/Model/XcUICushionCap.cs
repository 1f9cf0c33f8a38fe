/*
 * Model on XcUIBaseElem with a thickness, strings for parallel, ring, ring-bottom, lateral stirrup
 * and lateral pull rebar, other rebar and a top level name. It can be built empty or from a Revit
 * element, and a private helper returns a category name for an element.
 */
using System;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-垫层模型属性
    /// </summary>
    public class XcUICushionCap : XcUIBaseElem
    {
        public XcUICushionCap()
        {
            throw new ApplicationException();
        }

        public XcUICushionCap(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Stored as a double, whereas the column-cap and independent models keep thickness as an
        /// int.
        /// </summary>
        public double Thickness { get; set; }

        public string ParallelRebar { get; set; }
        public string RingRebar { get; set; }
        public string RingBottomRebar { get; set; }
        public string LateralStirrupRebar { get; set; }
        public string LateralPullRebar { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     顶部标高
        /// </summary>
        public string TopLevel { get; set; }

        private string GetCategroyName(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }
    }
}
