namespace RENLATIA.Common
{
    /// <summary>
    /// Conversions between the numbers and the texts of the windows' fields.
    /// </summary>
    public static class ConvertUtil
    {
        public static string ToString(double value)
        {
            return value.ToString();
        }

        /// <summary>
        /// The number in the text, or 0 when the text holds none.
        /// </summary>
        public static double ToDouble(string text)
        {
            return RevitEx.XcStringEx.ToDouble(text);
        }

        /// <summary>
        /// The whole number in the text, or 0 when the text holds none.
        /// </summary>
        public static int ToInt32(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}
