/*
 * Progress for counted loops: each Tickup call advances the internal count, and every
 * reportProgressMax calls it reports a value scaled by step over _radio, with a formatted tip.
 */
using RENLATIA.XcFramework.Utils;
using System;

namespace RENLATIA.XcFramework.Progress
{
    /// <summary>
    /// 计次循环进度条
    /// </summary>
    public class XProgressLoop : XProgressBase
    {
        int totalMax;
        int currentreport;
        int reportProgressMax;
        double step;

        /// <summary>
        /// 进度条步进并汇报
        /// </summary>
        /// <returns>当前内部循环计数</returns>
        public int Tickup(string msg = null, int tipFormat = 1)
        {
            currentreport++;
            _progress++;

            // With _progress 4, step 10 and _radio 2, the value is 4*10/2 = 20; the division
            // truncates.
            int currentFact = (int)(1.0 * _progress * step / _radio);
            //当报告数量一致表示需要更新进度
            if (currentreport >= reportProgressMax)
            {
                //重置检查
                currentreport = 0;
                string tip = msg;
                // Format 1 gives count/total(msg), format 2 gives (msg), and any other value keeps
                // msg as it is.
                switch (tipFormat)
                {
                    case 1:
                        tip = $"{currentFact}/{totalMax}({msg})"; //默认格式
                        break;
                    case 2:
                        tip = $"({msg})"; //只显示msg
                        break;
                }

                UpdateProgress(currentFact, tip);
            }

            return currentFact;
        }

        /// <summary>
        /// 重写以调整计次循环的最终进度
        /// </summary>
        protected override double UpdateProgress_AjustSubProgress(double value)
        {
            // Unlike the base rule, the owner's progress is raised by value*step/_radio without
            // comparing the value against the owner's maximum.
            double valueFact = value * 1.0 * step / _radio; //简便计算，-radio本质上也是1
            return _owner._progress + valueFact;
        }
    }
}
