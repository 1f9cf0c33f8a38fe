/*
 * Cuts the text lying between two markers out of a string.
 */
namespace RENLATIA.Common
{
    /// <summary>
    /// 截取字符串
    /// </summary>
    public static class XcMidStrEx
    {
        /// <summary>
        /// 取开始标记与其后第一个结束标记之间的文字；开始标记为空时从头取，结束标记为空时取到末尾；
        /// 找不到标记时为空
        /// </summary>
        public static string MidStrEx(this string source, string startStr, string endStr)
        {
            // Example: "a[b]c" with "[" and "]" finds [ at index 1, leaves "b]c" and returns "b".
            int startIndex = source.IndexOf(startStr);
            if (startIndex == -1) return string.Empty;
            string rest = source.Substring(startIndex + startStr.Length);
            if (endStr == "") return rest;
            int endIndex = rest.IndexOf(endStr);
            // A start marker found without its end marker also gives empty text, not the rest of
            // the string.
            if (endIndex == -1) return string.Empty;
            return rest.Substring(0, endIndex);
        }
    }
}
