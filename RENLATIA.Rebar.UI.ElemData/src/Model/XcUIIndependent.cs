/*
 * Model on XcUIBaseElem with an int thickness, main and spread rebar strings, other rebar and a
 * top level name. It can be constructed empty or from a Revit element.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-独立基础模型属性
    /// </summary>
    public class XcUIIndependent : XcUIBaseElem
    {
        public XcUIIndependent()
        {
            throw new ApplicationException();
        }

        public XcUIIndependent(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     厚度
        /// </summary>
        public int Thickness { get; set; }

        /// <summary>
        /// MainRebar and SpreadRebar are the model's two specific rebar strings; anything else goes
        /// into OtherStirrup.
        /// </summary>
        public string MainRebar { get; set; }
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
