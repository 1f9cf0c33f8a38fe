using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Whole-number helpers of the model values.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// The value as a whole number, rounded to the nearest (halves to even).
        /// </summary>
        public static int IntValue(this IConvertible value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The clear side of a section (mm): the side less the two 25 mm covers, e.g. 300 gives 250.
        /// </summary>
        public static int GetNsS1(this int side)
        {
            return side - 2 * 25;
        }
    }
}
