namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Appends the separator and returns the builder for further appends.
        /// </summary>
        public static System.Text.StringBuilder AppendSplitter(this System.Text.StringBuilder builder, string splitter)
        {
            return builder.Append(splitter);
        }

        /// <summary>
        /// Splits text at separator and hands the parts in order to setters; parts beyond the
        /// setters go to rest when it is given.
        /// </summary>
        public static void FromStringMultiple(this string text, char separator, System.Action<string> rest, params System.Action<string>[] setters)
        {
            if (string.IsNullOrEmpty(text))
                return;
            var parts = text.Split(separator);
            for (int i = 0; i < parts.Length; i++)
            {
                if (i < setters.Length)
                    setters[i](parts[i]);
                else
                    rest?.Invoke(parts[i]);
            }
        }

        /// <summary>
        /// True for null or "".
        /// </summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
