using System;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Utility
{
    /// <summary>
    /// Point and number helpers of the drawing windows.
    /// </summary>
    public static class XcGeometryEx
    {
        /// <summary>
        /// True when the number is zero within 1e-9.
        /// </summary>
        public static bool IsZero(this double value)
        {
            return Math.Abs(value) < 1e-9;
        }

        /// <summary>
        /// Where the line through <paramref name="point"/> along this direction crosses the line
        /// through <paramref name="start"/> and <paramref name="end"/>: the point of that line
        /// nearest to the first one. For parallel lines, the foot of the point on that line.
        /// </summary>
        public static XYZ CrossPoint(this XYZ direction, XYZ start, XYZ end, XYZ point)
        {
            XYZ u = end - start;
            XYZ w = start - point;
            double a = u.DotProduct(u), b = u.DotProduct(direction), c = direction.DotProduct(direction);
            double d = u.DotProduct(w), e = direction.DotProduct(w);
            double denominator = a * c - b * b;
            double s = Math.Abs(denominator) < 1e-12 ? -d / a : (b * e - c * d) / denominator;
            return start + u * s;
        }
    }
}
