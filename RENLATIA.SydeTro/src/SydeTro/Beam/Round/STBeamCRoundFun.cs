/*
 * Joins a sequence of integer lengths into one comma-separated text, with no spaces between the
 * items.
 */
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Beam.Round
{
    /// <summary>
    /// 圆形截面梁配筋的辅助方法
    /// </summary>
    public static class STBeamCRoundFun
    {
        /// <summary>
        /// 各直线段长度的文字，以 "," 相连，如 "200,350,200"；没有时为空串
        /// </summary>
        public static string GetLongList(IEnumerable<int> lengths)
        {
            // A null sequence and an empty one both give an empty string, so the result cannot
            // tell them apart.
            return lengths == null ? string.Empty : string.Join(",", lengths);
        }
    }
}
