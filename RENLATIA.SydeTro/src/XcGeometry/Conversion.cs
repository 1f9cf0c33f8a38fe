using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Angle conversions.
    /// </summary>
    public static class Conversion
    {
        /// <summary>
        /// The angle brought into 0 to 2pi.
        /// </summary>
        public static double ComputeArc(double angle)
        {
            double a = angle % (2 * Math.PI);
            return a < 0 ? a + 2 * Math.PI : a;
        }
    }
}
