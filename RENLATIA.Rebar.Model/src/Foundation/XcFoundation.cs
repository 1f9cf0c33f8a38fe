/*
 * Data holders for foundation rebar: an isolated footing class and a strip footing class, both
 * deriving from XcBaseElem. Each keeps the Revit element, a category string, and main and spread
 * rebar settings as text. Only the isolated footing also carries bottom geometry: the face, its
 * edge lines, and one X and one Y line. Neither constructor assigns any property, so values come
 * only through the public setters.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using System.Collections.Generic;
using RENLATIA.Common;

namespace RENLATIA.Rebar.Model.Foundation
{
    ///<summary>
    /// 独基类
    ///</summary>
    public class XcIndependentFoundation : XcBaseElem
    {
        #region 属性
        /// <summary>
        /// 当前元素
        /// </summary>
        public Element CurrentElement
        {
            get;
            set;
        }

        #region 参数定义

        /// <summary>
        /// 构件类型
        /// </summary>
        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// 独基主筋
        /// </summary>
        public string MainRebar
        {
            get;
            set;
        }

        /// <summary>
        /// 独基拉筋
        /// </summary>
        public string SpreadRebar
        {
            get;
            set;
        }

 

        /// <summary>
        /// The strip footing class has no matching geometry members, so code that needs a bottom
        /// face works only with the isolated footing.
        /// </summary>
        public PlanarFace bottomFace { get; set; }
        /// <summary>
        /// Straight Line segments only; bottomLinex and bottomLiney below are single lines, not
        /// lists.
        /// </summary>
        public List<Line> bottomLines { get; set; }
        public Line bottomLinex { get; set; }
        public Line bottomLiney { get; set; }

        #endregion

        #endregion
        #region 构造函数

        /// <summary>
        /// This parameterless form exists only on the isolated footing, so the strip footing can be
        /// built only with an Element argument.
        /// </summary>
        public XcIndependentFoundation() : base()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elem"></param>
        public XcIndependentFoundation(Element elem):base()
        {
        }
        #endregion
    }

    ///<summary>
    /// 条基类
    ///</summary>
    public class XcStripFoundation : XcBaseElem
    {
        #region 属性
        /// <summary>
        /// 当前元素
        /// </summary>
        public Element CurrentElement { get; set; }

        #region 参数定义

        /// <summary>
        /// 构件类型
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 条基主筋
        /// </summary>
        public string MainRebar { get; set; }

        /// <summary>
        /// 条基拉筋
        /// </summary>
        public string SpreadRebar { get; set; }

 
       

      

        #endregion

        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elem"></param>
        public XcStripFoundation(Element elem):base()
        {
        }
        #endregion

    }
}
