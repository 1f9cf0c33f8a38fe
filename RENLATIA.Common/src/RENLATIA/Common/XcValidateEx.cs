/*
 * Checks and cleans text typed by the user: it finds digits, parses integers leniently and removes
 * a trailing unit.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace RENLATIA.Common
{
    /// <summary>
    /// 文字校验与转换
    /// </summary>
    public static class XcValidateEx
    {
        /// <summary>
        /// 文字中含有数字
        /// </summary>
        public static bool ContainsNumber(this string text)
        {
            return text != null && text.Any(char.IsDigit);
        }

        /// <summary>
        /// 文字中的数字，如 "Bar3" 为 "3"
        /// </summary>
        public static string ToNumberString(this string text)
        {
            // Digits from all positions are joined, so "A1B2" gives "12", and null gives an empty
            // string.
            return new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// 转为整数；空白或不能转换的文字为 0
        /// </summary>
        public static int ToInt(string text)
        {
            int result;
            // Surrounding spaces are trimmed first, so " 12 " gives 12, while "12.5" or a value
            // beyond the int range gives 0.
            return int.TryParse((text ?? string.Empty).Trim(), out result) ? result : 0;
        }

        /// <summary>
        /// 去掉数值后的单位（mm、cm、m、毫米、厘米、米）
        /// </summary>
        public static string ReplaceDanweiSize(string text)
        {
            // Only a unit at the very end is removed, along with any spaces around it and in any
            // letter case: "1200 MM" gives "1200", and null gives an empty string.
            return Regex.Replace(text ?? string.Empty, @"\s*(mm|cm|m|毫米|厘米|米)\s*$", string.Empty, RegexOptions.IgnoreCase);
        }
    }
}
