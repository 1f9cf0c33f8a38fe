/*
 * Holds the stirrup text, the beam-bar text and a support-type string given at construction, and
 * implements the four Execute overloads of IXcNode. Only the overload taking a
 * List<RalvoZaDataForShape> has statements. It returns when the list is null; otherwise it looks
 * up, by exact name, the top and bottom beam bars plus the waist bars "腰筋" in one query, and the
 * left and right side bars in two further queries on baseElem. Unlike in SupportBeamWtNode, the
 * single-item and curve overloads do not forward to the list overload, so a call through them
 * reaches none of these lookups.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using RENLATIA.Common;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.NoFramedBeam
{
    /// <summary>
    /// 弯锚或折线自锚梁下详图有扣筋（无支座自锚删除上下侧左右侧通长筋-不能拆分钢筋 -- 20220706）
    /// </summary>
    public class SupportBeamFullNode : XcBaseNode, IXcNode
    {
        #region Fields
        /// <summary>
        /// 【箍筋信息】
        /// </summary>
        private readonly string _wt;

        /// <summary>
        /// 【梁筋信息】
        /// </summary>
        private readonly string _zmc;

        /// <summary>
        ///【支座类型】
        /// </summary>
        private readonly string _supportType;
        #endregion

        #region Constructors

        /// <summary>
        /// 防止外部调用默认空构造函数
        /// </summary>
        public SupportBeamFullNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public SupportBeamFullNode(XcNodeInfo nodeInfo, string supportType)
            : base(nodeInfo)
        {
            //_wt 是无框梁下详图【箍筋信息】一览表（含附加信息）
            //_zmc 是无框梁下详图【梁筋信息】一览表（含附加信息）
            //_supportType 【支座类型】	2为扣搓支座，1为墙支座
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            // Both texts come from the first _keyValueDic entry with the exact key "WT" or "ZMC".
            // The supportType argument, by contrast, is kept as passed, with no check of its
            // value.
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
            this._supportType = supportType;//【支座类型】
        }
        #endregion

        #region 弯锚或折线自锚梁下详图有扣筋（-无支座自锚删除上下侧左右侧通长筋 -- 20220630） 单独执行

        #region Runner Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        /// <summary>
        ///  方法执行体
        /// </summary>
        /// <param name="baseElem">基础构件类型数据</param>
        /// <param name="data">bimRebarData数据[类型 RalvoZaDataForCurve]</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {

        }

        #endregion

        #region Runner Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve>  datas)
        /// <summary>
        /// 方法执行体
        /// </summary>
        /// <param name="baseElem">基础构件类型数据</param>
        /// <param name="datas">bimRebarData数据[类型 RalvoZaDataForCurve]</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
           
        }
        #endregion

        #region Runner Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        /// <summary>
        /// 方法执行体
        /// </summary>
        /// <param name="baseElem">基础构件类型数据</param>
        /// <param name="data">bimRebarData数据[类型 RalvoZaDataForShape]</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
         
        }
        #endregion

        #region Runner Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        /// <summary>
        /// 方法执行体
        /// </summary>
        /// <param name="baseElem">基础构件类型数据</param>
        /// <param name="datas">bimRebarData数据[类型 RalvoZaDataForShape]</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            //修改构件数据：直接修改构件数据
            if (datas == null) return;
            //按名称查找梁上下部钢筋、腰筋及左右侧钢筋
            var beamRebars = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar || o.Name == XcCoreName.m_strBeamDownRebar || o.Name == "腰筋");
            // An empty list is not null and still reaches these lookups. The left and right side
            // bars are fetched in queries of their own rather than in the combined beamRebars
            // query.
            var left = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
        }
        #endregion
        #endregion
    }
}
