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
    /// 无支座自锚梁下详图无扣筋（-无支座自锚删除上下侧左右侧通长筋 -- 20220629）
    /// </summary>
    public class SupportBeamWtNode : XcBaseNode, IXcNode
    {
        #region Fields
        /// <summary>
        /// 【箍筋信息】
        /// </summary>
        private readonly string _wt;

        /// <summary>
        ///【支座类型】
        /// </summary>
        private readonly string _supportType;
        #endregion

        #region Constructors

        /// <summary>
        /// 防止外部调用默认空构造函数
        /// </summary>
        public SupportBeamWtNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public SupportBeamWtNode(XcNodeInfo nodeInfo, string supportType)
            : base(nodeInfo)
        {
            //_wt 是无框梁下详图【箍筋信息】一览表（含附加信息）
            //_supportType 【支座类型】	2为扣搓支座，1为墙支座
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            // supportType is taken from the caller rather than from the node's key/value data.
            this._supportType = supportType;//【支座类型】
        }
        #endregion

        #region 删除梁上下侧左右侧通长筋（-无支座自锚删除上下侧左右侧通长筋 -- 20220629） 单独执行

        #region Runner Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        /// <summary>
        ///  方法执行体
        /// </summary>
        /// <param name="baseElem">基础构件类型数据</param>
        /// <param name="data">bimRebarData数据[类型 RalvoZaDataForCurve]</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            //修改构件数据：直接修改构件数据
            if (data == null) return;
            //datas必须是图形类型数据或点击类型数据
            if (data is RalvoZaDataForShape || data is RalvoZaDataForPlacement)
            {
                // Curve data that is neither shape nor placement data is dropped without any
                // effect. Matching data is wrapped in a new RalvoZaDataForShape so that all work
                // goes through the list overload.
                this.Execute(baseElem, new List<RalvoZaDataForShape>()
                {
                    new RalvoZaDataForShape(data)
                });
            }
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
            //修改构件数据：直接修改构件数据
            if (datas == null || datas.Count == 0) return;
            //datas必须是图形类型数据或点击类型数据
            if (datas[0] is RalvoZaDataForShape || datas[0] is RalvoZaDataForPlacement)
            {
                // Shape and placement items are kept; items that are not shape data are wrapped
                // in a new RalvoZaDataForShape, as in the single-item overload.
                this.Execute(baseElem, datas.Where(o => o is RalvoZaDataForShape || o is RalvoZaDataForPlacement)
                    .Select(o => o as RalvoZaDataForShape ?? new RalvoZaDataForShape(o)).ToList());
            }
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
            //修改构件数据：直接修改构件数据
            if (data == null) return;
            // A single item is wrapped in a list so that the list overload holds the only
            // processing path.
            this.Execute(baseElem, new List<RalvoZaDataForShape>() { data });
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
            // Up, down and waist bars are matched by exact name, with the waist bar as exactly 腰筋.
            // Side bars are looked up by name separately.
            var left = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
        }
        #endregion
        #endregion
    }
}
