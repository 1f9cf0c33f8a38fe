using System;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Model;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.NoFramedBeam
{
    /// <summary>
    /// 双肢箍无支座，通长筋伸到墙内
    /// </summary>
    public class NoFramedBeamUpperNode : XcBaseNode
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
        #endregion

        #region Constructors

        /// <summary>
        /// 防止外部调用默认空构造函数
        /// </summary>
        public NoFramedBeamUpperNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public NoFramedBeamUpperNode(XcNodeInfo nodeInfo)
            : base(nodeInfo)
        {
            // Only the first entry with key WT is read and later duplicates are ignored. Both
            // values are passed to RebarInfoNotes unchanged.
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
        }
        #endregion
        #region 异形梁详图-双肢箍无支座，通长筋伸到墙内
        /// <inheritdoc />
        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            //修改构件数据：直接修改构件数据
            var solid = baseElem2?.Value?.GetSolid();
            // Without a filled region for the second element there is no centroid to measure from,
            // so no note is written.
            if (solid == null) return;
            //获取箍筋数据
            var wt = baseElem1.GetBaseRebarData(o => o.Name.Contains("上部"));
            var up = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar);
            var left = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
            // The span is the distance from the region centroid to the second center-line point of
            // the stirrup data, converted from Revit's internal feet to millimetres and truncated.
            // For example, 10.0015 ft gives 3048.457 mm, which prints as 3048. The stirrup data
            // must be an RalvoZaDataForCurve with at least two center-line points.
            var rebarInfoArr = $"左边支座锚入左墙内 {Environment.NewLine}右边支座锚入右墙内 {Environment.NewLine}跨度范围:{(int)(solid.ComputeCentroid().DistanceTo(((RalvoZaDataForCurve)wt).CenterLineArray[1].Convert()) * SysConfigModel.NUMBER_FOOT)}";
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【箍筋信息】:{this._wt}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【梁筋信息】:{this._zmc}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:通长筋区域:{rebarInfoArr}");
            //获取编码区域
            rebarInfoArr = rebarInfoArr == null ? string.Empty : rebarInfoArr;
            // Prefixes are added to the note text only. The raw 【箍筋信息】 and 【梁筋信息】 strings go to
            // RebarInfoNotes as read.
            RebarInfoNotes(this._wt, this._zmc, AddPrefixes(rebarInfoArr), baseElem1);
        }
        #endregion
    }
}
