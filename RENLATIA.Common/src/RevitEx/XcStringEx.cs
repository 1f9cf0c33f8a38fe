/*
 * String helpers: a pattern for slab rebar text, a test for Chinese characters, and a lenient
 * number parse used by the slab settings code.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// String类型扩展
    /// </summary>
    public static class XcStringEx
    {
        /// <summary>
        /// 板钢筋文字：钢筋等级字母、直径（可有 /直径 的隔一布一）、@间距，如 C8@200、c10/12@150
        /// </summary>
        public const string RegexContent = @"^[A-Ea-e]\d{1,2}(/\d{1,2})?@\d{2,4}$";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsChiness(this string text)
        {
            // The result is true when any single character falls in U+4E00–U+9FBB, part of the CJK
            // unified ideographs block.
            return (System.Text.RegularExpressions.Regex.IsMatch(text, @"[\u4e00-\u9fbb]"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this string str)
        {
            // Null, blank or unparseable text gives 0, the same result as the text "0". Parsing
            // uses the current culture.
            if (String.IsNullOrWhiteSpace(str)) return 0;
            double result;
            if (double.TryParse(str, out result))
                return result; else return 0;
        }
    }
}
