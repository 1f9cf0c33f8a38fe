/*
 * Small rebar calculation helpers: hoop spacing to a per-metre count, and the accurate rebar
 * collection of one span.
 */
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 配筋计算的辅助方法
    /// </summary>
    public static class STRebarAssist
    {
        /// <summary>
        /// 箍筋间距换算为每米道数，如间距100为10道；间距不大于0时为0
        /// </summary>
        public static double R(int space)
        {
            // 1000.0 keeps the division in floating point, so spacing 150 gives 6.67 and not 6.
            return space <= 0 ? 0 : 1000.0 / space;
        }

        /// <summary>
        /// 一跨梁的精确配筋集合：没有纵筋时为null，否则为新的集合。相邻的跨(preStart、preEnd，
        /// 没有时为null)各自算出其精确配筋，不并入本跨。
        /// </summary>
        public static AccurateCollection CalculateAccurate(ISegmentNeedRebar preStart, ISegmentNeedRebar preEnd, bool found)
        {
            return found ? new AccurateCollection() : null;
        }
    }
}
