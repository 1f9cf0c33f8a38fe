using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-桩模型属性
    /// </summary>
    public class XcUIPile : XcUIBaseElem
    {
        public XcUIPile()
        {
            throw new ApplicationException();
        }

        public XcUIPile(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     桩直径
        /// </summary>
        public int DiameterOrEdge { get; set; }

        /// <summary>
        ///     桩长筋
        /// </summary>
        public string LongVerticalRebar { get; set; }

        /// <summary>
        ///     桩短筋
        /// </summary>
        public string ShortVerticalRebar { get; set; }

        /// <summary>
        ///     螺旋箍
        /// </summary>
        public string SpiralRebar { get; set; }

        /// <summary>
        ///     加强箍筋（边长）
        /// </summary>
        public string LoopRebar { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     顶部标高
        /// </summary>
        public string TopLevel { get; set; }

        /// <summary>
        ///     短筋伸入长度
        /// </summary>
        public string ShortRebarlenght { get; set; }
    }
}
