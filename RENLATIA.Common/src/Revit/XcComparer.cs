/*
 * Equality comparers for LINQ and hash sets. Points are equal when their coordinates match after
 * rounding, and lines are equal when their end points match in either order, using the point
 * comparer.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 点和线的比较器
    /// </summary>
    public class XcComparer
    {
        /// <summary>
        /// 坐标按小数位数取整后相同的点视为同一点
        /// </summary>
        public class XcXyzComparer : IEqualityComparer<XYZ>
        {
            private readonly int digits;

            /// <summary>
            /// Four decimal places by default, which in feet is about 0.03 mm.
            /// </summary>
            public XcXyzComparer(int digits = 4)
            {
                this.digits = digits;
            }

            public bool Equals(XYZ x, XYZ y)
            {
                // Two nulls are equal; a null and a point are not.
                if (x == null || y == null)
                    return x == y;
                // Rounding decides equality, not a distance, so very close points can still differ
                // when they fall on either side of a rounding step: 1.00004 and 1.00006 round to
                // 1.0000 and 1.0001.
                return Math.Round(x.X, digits) == Math.Round(y.X, digits) && Math.Round(x.Y, digits) == Math.Round(y.Y, digits) && Math.Round(x.Z, digits) == Math.Round(y.Z, digits);
            }

            public int GetHashCode(XYZ obj)
            {
                // Hashes the same rounded values that Equals compares, so equal points hash alike;
                // the 31 and 961 factors stop coordinates that merely swap places from always
                // colliding.
                return Math.Round(obj.X, digits).GetHashCode() ^ (Math.Round(obj.Y, digits).GetHashCode() * 31) ^ (Math.Round(obj.Z, digits).GetHashCode() * 961);
            }
        }

        /// <summary>
        /// 两端点相同（不论方向）的线视为同一条线
        /// </summary>
        public class XcLineComparer : IEqualityComparer<Line>
        {
            private readonly XcXyzComparer xyzComparer = new XcXyzComparer();

            public bool Equals(Line x, Line y)
            {
                if (x == null || y == null)
                    return x == y;
                XYZ x0 = x.GetEndPoint(0), x1 = x.GetEndPoint(1), y0 = y.GetEndPoint(0), y1 = y.GetEndPoint(1);
                // A reversed line matches, so (A,B) equals (B,A).
                return (xyzComparer.Equals(x0, y0) && xyzComparer.Equals(x1, y1)) || (xyzComparer.Equals(x0, y1) && xyzComparer.Equals(x1, y0));
            }

            public int GetHashCode(Line obj)
            {
                // XOR of the two end hashes does not depend on order, in line with Equals
                // accepting either direction.
                return xyzComparer.GetHashCode(obj.GetEndPoint(0)) ^ xyzComparer.GetHashCode(obj.GetEndPoint(1));
            }
        }
    }
}
