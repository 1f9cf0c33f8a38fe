namespace RENLATIA.Common
{
    /// <summary>
    /// 对象转换
    /// </summary>
    public static class XcObjectEx
    {
        /// <summary>
        /// 对象的文字；null 为空文字
        /// </summary>
        public static string ToStr(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }
    }
}
