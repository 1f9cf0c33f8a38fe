/*
 * Builds a fixed two-line note saying the four mid-span bars sit in the upper part of the beam and
 * the stirrups extend into the supports to avoid clashing with the bottom bars. It logs the note
 * together with the stirrup and beam-bar texts read at construction. It then passes all three
 * through AddPrefixes and RebarInfoNotes for baseElem1, and baseElem2 is not read.
 */
using System;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.NoFramedBeam
{
    /// <summary>
    /// 带有（跨中多排筋在梁上部） 
    /// </summary>
    public class NoFramedBeamSplitNode : XcBaseNode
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
        public NoFramedBeamSplitNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public NoFramedBeamSplitNode(XcNodeInfo nodeInfo)
            : base(nodeInfo)
        {
            // Both texts are taken from the first _keyValueDic entry whose key is exactly "WT" or
            // "ZMC", and they stay fixed for the node's lifetime.
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
        }
        #endregion

        #region 异形梁局部工艺优化（-跨中多排筋在梁上部 -- 20220629）
        /// <inheritdoc />

        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            //修改构件数据：直接修改构件数据
            var wt = baseElem1.GetBaseRebarData(o => o.Name.Contains("上部"));
            // Unlike the "上部" lookup above, which accepts any name containing that text, these
            // three lookups need an exact name match.
            var up = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar);
            var left = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
            // Environment.NewLine splits the note into two lines, so the break follows the
            // platform's line-ending convention.
            var rebarInfoArr = $"通过技术交底要求，跨中【四跟筋】在梁上部{Environment.NewLine}箍筋伸到支座内，避免与梁底部筋打架";
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【箍筋信息】:{this._wt}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【梁筋信息】:{this._zmc}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:通长筋区域:{rebarInfoArr}");
            //获取编码区域
            rebarInfoArr = rebarInfoArr == null ? string.Empty : rebarInfoArr;
            // AddPrefixes is applied only to the note; _wt and _zmc are passed to RebarInfoNotes
            // unchanged.
            RebarInfoNotes(this._wt, this._zmc, AddPrefixes(rebarInfoArr), baseElem1);

        }
        #endregion
    }
}
