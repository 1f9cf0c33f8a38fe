namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class XcStringExtensions
    {
        /// <summary>
        /// 两个字符串是否相同（区分大小写；null 只与 null 相同）
        /// </summary>
        public static bool IsEquour(this string value, string other)
        {
            return string.Equals(value, other);
        }
    }
}
