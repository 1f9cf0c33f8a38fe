/*
 * Compares slab numbers so that their numeric parts are ordered by value rather than as text.
 */
using System.Text.RegularExpressions;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 数据整理
    /// </summary>
    public static class DataManageHelper
    {
        /// <summary>
        /// 板编号排序：先比前缀文字，再比其后的数字大小，最后比其余文字，如 LB2 在 LB10 之前
        /// </summary>
        public static int ComparePanNum(string x, string y)
        {
            var matchX = Regex.Match(x ?? string.Empty, @"^(\D*)(\d*)(.*)$");
            var matchY = Regex.Match(y ?? string.Empty, @"^(\D*)(\d*)(.*)$");
            // Prefixes compare by character code, so case matters; a null number compares as
            // empty.
            int result = string.CompareOrdinal(matchX.Groups[1].Value, matchY.Groups[1].Value);
            if (result != 0) return result;
            // A missing or overlong number parses to 0. E.g. "KL3a" and "KL3" tie on 3, and the
            // leftover "a" then puts KL3a after KL3.
            long.TryParse(matchX.Groups[2].Value, out long numX);
            long.TryParse(matchY.Groups[2].Value, out long numY);
            result = numX.CompareTo(numY);
            if (result != 0) return result;
            return string.CompareOrdinal(matchX.Groups[3].Value, matchY.Groups[3].Value);
        }
    }
}
