/*
 * Model on XcUIBaseElem carrying upper and lower long bars, distribution layout and other rebar as
 * strings. It is built empty or from a Revit element.
 */
using System;
using Autodesk.Revit.DB.Structure;
using MoreLinq;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-梯模型属性
    /// </summary>
    public class XcUIStairs : XcUIBaseElem
    {
        public XcUIStairs()
        {
            throw new ApplicationException();
        }

        public XcUIStairs(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     梯上维持筋
        /// </summary>
        public string UpLongBar { get; set; }

        /// <summary>
        ///     梯下维持筋
        /// </summary>
        public string DownLongBar { get; set; }

        /// <summary>
        ///     梯板分布筋布置
        /// </summary>
        public string StairsSpread { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        /// The level is kept as a name string, as in XcUIBaseBeam and XcUIWall, not as a Revit
        /// Level object.
        /// </summary>
        public string Level { get; set; }
    }
}
