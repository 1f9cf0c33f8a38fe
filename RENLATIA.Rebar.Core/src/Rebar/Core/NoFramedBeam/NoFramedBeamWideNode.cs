/*
 * Picks from the beam-bar text the first ';'-separated segment that contains an uppercase C and
 * splits into exactly three white-space-separated pieces. It writes that segment into a note
 * stating that the left and right bottom bars both use this layout, anchor into the supports and
 * differ from the top longitudinal bars. The note is logged with the stirrup and beam-bar texts,
 * prefixed by AddPrefixes, and passed to RebarInfoNotes for baseElem1.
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
    /// 带有（一侧纵筋配置不同）多排筋 
    /// </summary>
    public class NoFramedBeamWideNode : XcBaseNode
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
        public NoFramedBeamWideNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public NoFramedBeamWideNode(XcNodeInfo nodeInfo)
            : base(nodeInfo)
        {
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
        }
        #endregion
        #region 异形梁局部工艺优化（-一侧纵筋配置不同 -- 20220629）
        /// <inheritdoc />
        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            //修改构件数据：直接修改构件数据
            #region 异形梁局部工艺优化（-一侧纵筋配置不同）多排筋
            var wt = baseElem1.GetBaseRebarData(o => o.Name.Contains("上部"));
            var up = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar);
            var left = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
            //匹配【梁筋信息】
            string lrRebarListStr = string.Empty;
            //【梁筋信息】:[3]22;4C25;2C25    LR_Rebar{125~125}&%0&567,3
            foreach (string item in _zmc.Split(';'))
            {
                //方法跳过条件：匹配【梁筋信息】未找到
                if (item.Contains("C") == false) continue;
                string cleanedItem = item.Replace(Environment.NewLine, string.Empty).Trim();
                this.LogInfo.Logger.Information($"【梁筋信息】:进入:{item}-{cleanedItem}");
                // Worked trace for "[3]22;4C25;2C25 2C25 2C25": "[3]22" has no C and is skipped,
                // "4C25" gives one piece, and "2C25 2C25 2C25" gives three and is chosen. Unlike
                // the left/right node, six pieces do not qualify here.
                var dataArr = cleanedItem.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                this.LogInfo.Logger.Information($"【梁筋信息】:处理{item}:{dataArr.Length}");
                if (dataArr.Length == 3)
                {
                    // The raw segment is stored, and the Trim calls below strip only its ends, so
                    // a line break inside it stays in the note. The break makes the first
                    // qualifying segment win.
                    lrRebarListStr = item;
                    break;
                }
            }

            // If no segment qualifies, lrRebarListStr stays empty, and both the left and right
            // labels are followed directly by the comma.
            var rebarInfoArr = $"左侧底部为{lrRebarListStr.Trim()},底部钢筋锚入支座内{Environment.NewLine}右侧底部为{lrRebarListStr.Trim()},底部钢筋锚入支座内{Environment.NewLine}与梁顶面纵筋配筋不同";
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【箍筋信息】:{this._wt}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:【梁筋信息】:{this._zmc}");
            this.LogInfo.Logger.Information($"{Environment.NewLine}argsInitInfo:通长筋区域:{rebarInfoArr}");
            //获取编码区域
            rebarInfoArr = rebarInfoArr == null ? string.Empty : rebarInfoArr;
            RebarInfoNotes(this._wt, this._zmc, AddPrefixes(rebarInfoArr), baseElem1);
            #endregion
        }
        #endregion
    }
}
