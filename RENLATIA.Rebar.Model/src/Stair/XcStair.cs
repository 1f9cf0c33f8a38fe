using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;
using DbStructure = Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量楼梯类
    /// </summary>
    public partial class XcStair : XcBaseStair
    {
        #region 公共属性
        /// <summary>
        /// 所有面 
        /// </summary>
        public List<PlanarFace> Faces { get; set; }



        /// <summary>
        /// 路径线
        /// </summary>
        public Line StairPath { get; private set; }

        /// <summary>
        /// 与梯段连接的边作为一条外部线 
        /// </summary>
        public Line RunWidthLine { get; private set; }

        /// <summary>
        /// 基本路径 
        /// </summary>
        public Line BasePath { get; private set; }

        /// <summary>
        /// 楼梯梯段长度
        /// </summary>
        public double Length { get; private set; }

        /// <summary>
        /// 路径线至面【与梯段连接的边】边四分之一的长度 
        /// </summary>
        public double QuarterLenghOfStairPath { get; set; }

        /// <summary>
        /// 与平台边偏移的距离
        /// </summary>
        public double Offset { get; set; }
        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋算量楼梯类的构造函数
        /// </summary>
        /// <param name="element">梯段图元</param>
        /// <param name="xcUiStair">楼梯UI信息</param>
        public XcStair(Element element, XcUIStairs xcUiStair) : base(element, xcUiStair)
        {
        }
        #endregion
    }
}
