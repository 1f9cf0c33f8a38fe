/*
 * Holds the data for one pile cap, and computes nothing itself. It keeps the Revit element, a
 * category string, the thickness and rebar settings stored as text, along with bottom geometry.
 * That geometry is the edge lines, the inner contour before and after cover, single X and Y lines
 * at bottom and top, and the bottom planar face. The constructor assigns no property, so every
 * reference-type member stays null until other code sets it.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using System.Collections.Generic;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Common;
using RENLATIA.Rebar.Model.Geometry;

namespace RENLATIA.Rebar.Model.CushionCap
{
    #region 基类
    ///<summary>
    /// 承台基类
    ///</summary>
    public class XcBaseCushionCap : XcBaseElem
    {
        #region 属性

        /// <summary>
        /// 当前元素
        /// </summary>
        public Element CurrentElemnt {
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
        /// 厚度
        /// </summary>
        public double ThickNess
        {
            get;
            set;
        }

        /// <summary>
        /// 顶部标高（灌注桩）
        /// </summary>
        public string TopLevel { get; set; }


        /// <summary>
        /// 螺旋单根钢筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 设备平行筋
        /// </summary>
        public string ParallelRebar { get; set; }


        /// <summary>
        /// 环筋（圆形桩箍筋）
        /// </summary>
        public string RingRebar { get; set; }

        /// <summary>
        /// 底部环筋（五桩T型承台）
        /// </summary>
        public string RingBottomRebar { get; set; }

        /// <summary>
        /// 侧面抽筋
        /// </summary>
        public string LateralStirrupRebar { get; set; }

        /// <summary>
        /// 侧面拉筋
        /// </summary>
        public string LateralPullRebar { get; set; }

        #endregion


        /// <summary>
        /// Stored as straight Line segments rather than general curves, so arcs cannot be kept
        /// here; innerContour and protectedInnerContour share that limit.
        /// </summary>
        public List<Line> bottomEdges { get; set; }
        //底面内部轮廓线
        public List<Line> innerContour { get; set; }
        //设置保护层后的内部轮廓线
        public List<Line> protectedInnerContour { get; set; }
        /// <summary>
        /// Single lines, not lists: one X-direction and one Y-direction line each for the bottom
        /// and the top of the cap.
        /// </summary>
        public Line bottomLinex { get; set; }
        public Line bottomLiney { get; set; }
        public Line topLinex { get; set; }
        public Line topLiney { get; set; }
        /// <summary>
        /// Typed as PlanarFace, a flat Revit face, rather than a general Face.
        /// </summary>
        public PlanarFace bottomFace { get; set; }

        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="element"></param>
        /// <param name="model"></param>
        public XcBaseCushionCap(Element element, XcUICushionCap model) : base()
        {
        }
        #endregion

    }

    #endregion
}
