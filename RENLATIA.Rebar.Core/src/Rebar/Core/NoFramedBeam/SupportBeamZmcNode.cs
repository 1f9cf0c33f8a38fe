/*
 * Stores the beam-bar text, read from the first _keyValueDic entry keyed "ZMC", and a support-type
 * string, and implements the four Execute overloads of IXcNode. Only the overload taking a
 * List<RalvoZaDataForShape> has statements, and the other overloads do not forward to it. That
 * overload returns when the list is null. Otherwise it queries baseElem by exact name for the top
 * and bottom beam bars together with the waist bars named "腰筋(N)", then for the left and right
 * side bars separately.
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
    /// 梁筋Rebar图形（无支座自锚删除上下侧左右侧通长筋-不能拆分钢筋 -- 20220704）
    /// </summary>
    public class SupportBeamZmcNode : XcBaseNode, IXcNode
    {
        #region Fields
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
        public SupportBeamZmcNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public SupportBeamZmcNode(XcNodeInfo nodeInfo, string supportType)
            : base(nodeInfo)
        {
            //_zmc 是无框梁下详图【梁筋信息】一览表（含附加信息）
            //_supportType 【支座类型】	2为扣搓支座，1为墙支座
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
            // Unlike SupportBeamFullNode and SupportBeamWtNode, this node reads no "WT" stirrup
            // text; only ZMC is taken from the dictionary.
            this._supportType = supportType;//【支座类型】
        }
        #endregion

        #region 无支座自锚 (-- 20220629) 删除梁上下侧左右侧通长筋 单独执行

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
            // Only null stops the method, so an empty list still runs the lookups below. The
            // waist-bar query uses the exact name "腰筋(N)", so bars named plain "腰筋", which
            // SupportBeamFullNode and SupportBeamWtNode match, are not picked up.
            if (datas == null) return;
            //按名称查找梁上下部钢筋、腰筋及左右侧钢筋
            var beamRebars = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar || o.Name == XcCoreName.m_strBeamDownRebar || o.Name == "腰筋(N)");
            // The side bars are looked up with their own exact-name queries, kept apart from
            // beamRebars.
            var left = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
        }
        #endregion
        #endregion
    }
}
