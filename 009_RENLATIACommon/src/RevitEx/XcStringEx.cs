using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// String类型扩展
    /// </summary>
    public static class XcStringEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsChiness(this string text)
        {
            // True when any character lies in the given CJK range; a null text throws.
            return (System.Text.RegularExpressions.Regex.IsMatch(text, @"[\u4e00-\u9fbb]"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this string str)
        {
            if (String.IsNullOrWhiteSpace(str)) return 0;
            double result;
            // Uses the current culture; unparsable or blank text yields 0.
            if (double.TryParse(str, out result))
                return result; else return 0;
        }
    }
}
