using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Sign tests and rounding of values already scaled to units of the tolerance.
    /// </summary>
    public static class DoubleExtensions
    {
        /// <summary>
        /// True when the scaled value is not below zero by a whole tolerance unit.
        /// </summary>
        public static bool IsNonNegative(this double value)
        {
            return value > -1.0;
        }

        /// <summary>
        /// True when the scaled value is not above zero by a whole tolerance unit.
        /// </summary>
        public static bool IsNonPositive(this double value)
        {
            return value < 1.0;
        }

        /// <summary>
        /// Rounds to the nearest whole number, halves away from zero.
        /// </summary>
        public static int RoundAwayFromZero(this double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds to the nearest multiple of step, halves away from zero: 132 with step 5 gives 130.
        /// </summary>
        public static int RoundAsInt(this double value, int step)
        {
            return (value / step).RoundAwayFromZero() * step;
        }

        /// <summary>
        /// The stirrup text of horizontal by vertical legs: 4 and 3 give "4x3".
        /// </summary>
        public static string ToStirrup(this double horizontal, int vertical)
        {
            return horizontal.RoundAwayFromZero() + "x" + vertical;
        }

        /// <summary>
        /// The value divided by 10⁶, e.g. an area in mm² given in m².
        /// </summary>
        public static double DivideBy10Pow6(this double value)
        {
            return value / 1000000.0;
        }
    }
}
