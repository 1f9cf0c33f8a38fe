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
    /// 异形梁局部工艺优化（-扎2与扎3）
    /// </summary>
    public class NoFramedBeamLeftRightNode : XcBaseNode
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
        public NoFramedBeamLeftRightNode()
        {
            //method summary
            //防止外部调用默认空构造函数
            throw new ApplicationException(XcName.ApplicationExceptionMessage);
        }

        /// <summary>
        /// 杂筋节点：总信息
        /// </summary>
        public NoFramedBeamLeftRightNode(XcNodeInfo nodeInfo)
            : base(nodeInfo)
        {
            // Only the first entry per key is used. _zmc must not be null, because Execute splits
            // it.
            this._wt = _keyValueDic.Where(o => o.Key == "WT").FirstOrDefault().Value;
            this._zmc = _keyValueDic.Where(o => o.Key == "ZMC").FirstOrDefault().Value;
        }
        #endregion

        #region 异形梁局部工艺优化（-扎2与扎3 -- 20220630）
        /// <inheritdoc />

        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            //修改构件数据：直接修改构件数据
            #region 矩形梁详图-节点1：【梁筋信息】带有（一侧纵筋配置不同）多排筋
            var wt = baseElem1.GetBaseRebarData(o => o.Name.Contains("上部"));
            var up = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strBeamUpRebar);
            var left = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strLeftRebar);
            var right = baseElem1.GetBaseRebarData(o => o.Name == XcCoreName.m_strRightRebar);
            // This fallback text stays in the note when no segment of 【梁筋信息】 matches below.
            string middle = "跨中区域定位筋";
            //匹配【梁筋信息】
            foreach (string item in _zmc.Split(';'))
            {
                //方法跳过条件：匹配【梁筋信息】未找到
                if (item.Contains("C")==false) continue;
                // Line breaks are removed before the split so that a newline inside a segment does
                // not add an extra piece to the count.
                string cleanedItem = item.Replace(Environment.NewLine, string.Empty).Trim();
                this.LogInfo.Logger.Information($"【梁筋信息】:进入:{item}-{cleanedItem}");
                // A segment is classified by how many pieces remain after splitting on white space
                // with empty pieces dropped. For example, "2C25 2C25 2C25" gives 3 pieces, while
                // "4C25" gives 1.
                var dataArr = cleanedItem.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                this.LogInfo.Logger.Information($"【梁筋信息】:处理{item}:{dataArr.Length}");
                // Both the 3-piece and 6-piece layouts are accepted. The first matching segment
                // wins, so segment order in 【梁筋信息】 decides which one is reported.
                if ((dataArr.Length == 3) || (dataArr.Length == 6))
                {
                    // The note uses the original segment, not cleanedItem, so any line break
                    // in it is kept.
                    middle = item;
                    break;
                }
            }

            var rebarInfoArr = $"暗柱和跨中筋根数要错开{middle}排布筋根数";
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
