namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// Checks on the texts the windows read from their fields.
    /// </summary>
    public static class XcStringExtensions
    {
        /// <summary>
        /// True when the text holds at least one character.
        /// </summary>
        public static bool IsNotNullAndNotEmpty(this string text)
        {
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// True when the text is missing, empty or only white space.
        /// </summary>
        public static bool IsNullOrEmptyOrWhiteSpace(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}
