using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;
using DbStructure = Autodesk.Revit.DB.Structure;
using RENLATIA.Common;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量特殊楼梯
    /// </summary>
    public partial class XcSpecialStair : XcBaseStair
    {
        #region 公共属性

        /// <summary>
        /// 上梯段
        /// </summary>
        public XcStair UpStairRun { get; set; }
        /// <summary>
        /// 下梯段
        /// </summary>
        public XcStair DownStairRun { get; set; }
        /// <summary>
        /// 梯段平台
        /// </summary>
        public XcStairLanding StairLanding { get; set; }
        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋算量特殊楼梯类的构造函数
        /// </summary>
        /// <param name="element">楼梯图元</param>
        /// <param name="xcUiStair">楼梯UI信息</param>
        public XcSpecialStair(Element element, XcUIStairs xcUiStair) : base(element, xcUiStair)
        {
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 获取梯段图元
        /// </summary>
        /// <param name="o">梯段图元Id</param>
        /// <returns>梯段图元</returns>
        private Element GetRunElement(ElementId o)
        {
            // GetElement returns null when the id is not found in Doc. Callers get that null
            // unchanged.
            return Doc.GetElement(o);
        }

        /// <summary>
        /// 获取平台图元
        /// </summary>
        /// <param name="o">平台图元Id</param>
        /// <returns>平台图元</returns>
        private Element GetLandingElement(ElementId o)
        {
            return Doc.GetElement(o);
        }

        /// <summary>
        /// 创建梯段
        /// </summary>
        /// <param name="o">梯段图元</param>
        /// <returns>钢筋算量楼梯</returns>
        private XcStair CreateStairRun(Element o)
        {
            // Each run is built with this stair's UI info, so all runs share the same UI settings
            // object.
            return new XcStair(o, XcUiStair);
        }

        #endregion
    }
}
