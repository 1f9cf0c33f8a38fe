using System;

namespace ZaltaVo
{
    /// <summary>Compares lengths and cosines read from the document within a tolerance.</summary>
    public static class DoubleComparable
    {
        /// <summary>Tolerance of the comparisons that are not exact.</summary>
        public const double Tolerance = 1e-6;

        /// <summary>True where value is zero: exactly, or within Tolerance.</summary>
        public static bool isZero(double value, bool exact)
        {
            return exact ? value == 0.0 : Math.Abs(value) < Tolerance;
        }
    }
}
