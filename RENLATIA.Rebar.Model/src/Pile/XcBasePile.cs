using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using System.Collections.Generic;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.Pile
{
    ///<summary>
    /// 桩模型基类
    ///</summary>
    public class XcBasePile:XcBaseElem
    {
        #region 属性

        /// <summary>
        /// 当前元素
        /// </summary>
        public Element CurrentElemnt
        {
            // Only the parameterless base constructor runs and this constructor body is empty, so
            // this stays null until a caller assigns it.
            get;
            set;
        }

        /// <summary>
        /// 构件类型
        /// </summary>
        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// 桩身高度
        /// </summary>
        public double Height
        {
            // Height and DiameterOrEdge start at zero; callers must set them before lengths or
            // spacings are derived from them.
            get;
            set;
        }

        /// <summary>
        /// 直径或边长
        /// </summary>
        public double DiameterOrEdge
        {
            // One value serves both round piles (diameter) and square piles (edge length); which
            // meaning applies depends on the pile shape.
            get;
            set;
        }

        /// <summary>
        /// 纵筋（灌注桩）
        /// </summary>
        public string LongVerticalRebar { get; set; }

        /// <summary>
        /// 纵筋（预制桩）
        /// </summary>
        public string ShortVerticalRebar { get; set; }

        /// <summary>
        /// 短纵筋长度（预制桩）
        /// </summary>
        public string ShortRebarlenght { get; set; }

        /// <summary>
        /// 螺旋筋（圆形桩）
        /// </summary>
        public string SpiralRebar { get; set; }

        /// <summary>
        /// 箍筋（方形桩）
        /// </summary>
        public string LoopRebar { get; set; }


        /// <summary>
        /// 螺旋单根钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 顶部标高（灌注桩）
        /// </summary>
        public string TopLevel { get; set; }

        /// <summary>
        /// 底部轮廓
        /// </summary>
        public List<Curve> BottomEdegs { get; set; }

        /// <summary>
        /// 桩定位点
        /// </summary>
        public XYZ Location {get ;set ;}
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="element"></param>
        /// <param name="model"></param>
        public XcBasePile(Element element, XcUIPile model) : base()
        {
        }
    }
}
