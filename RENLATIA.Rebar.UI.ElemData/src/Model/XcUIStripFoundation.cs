/*
 * Holds strip-foundation data on top of the shared element model: an integer thickness plus
 * strings for main, spread and other bars and the top level, with no logic beyond its two
 * constructors.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-条形基础模型属性
    /// </summary>
    public class XcUIStripFoundation : XcUIBaseElem
    {
        /// <summary>
        /// Calling this constructor raises ApplicationException, so no instance comes from it.
        /// </summary>
        public XcUIStripFoundation()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Passing an element also raises ApplicationException, before anything is read from the
        /// element.
        /// </summary>
        public XcUIStripFoundation(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     厚度
        /// </summary>
        public int Thickness { get; set; }

        /// <summary>
        ///     主筋
        /// </summary>
        public string MainRebar { get; set; }

        /// <summary>
        ///     扩边主筋
        /// </summary>
        public string SpreadRebar { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     顶部标高
        /// </summary>
        public string TopLevel { get; set; }
    }
}
