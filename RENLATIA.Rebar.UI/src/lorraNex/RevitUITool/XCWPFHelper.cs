namespace lorraNex.RevitUITool
{
    /// <summary>
    /// Helpers of the WPF windows.
    /// </summary>
    public static class XCWPFHelper
    {
        /// <summary>
        /// Text of the user interface. The windows are written in their one language, Chinese, and
        /// no translation ships with them, so a text is shown as written.
        /// </summary>
        public static class _
        {
            public static string L(string text)
            {
                return text;
            }
        }
    }
}
