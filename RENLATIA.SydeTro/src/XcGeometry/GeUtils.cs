using System;
using System.Collections.Generic;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 几何工具. The static helpers, and the instance helpers reached through Ref.
    /// </summary>
    public class GeUtils
    {
        /// <summary>
        /// Shared instance of the instance helpers.
        /// </summary>
        public static readonly GeUtils Ref = new GeUtils();

        public static void Swap<T>(ref T a, ref T b)
        {
            T t = a;
            a = b;
            b = t;
        }

        /// <summary>
        /// Regular polygon of n sides of the given side length, centred on the origin in the XY
        /// plane with its bottom edge level; one closed ring of n points.
        /// </summary>
        public static IList<GePoint3d[]> Polygon(double sideLength, int n)
        {
            List<GePoint3d[]> result = new List<GePoint3d[]>();
            if (n < 3)
            {
                return result;
            }
            double r = sideLength / (2 * Math.Sin(Math.PI / n));
            GePoint3d[] ring = new GePoint3d[n];
            for (int i = 0; i < n; i++)
            {
                double a = -Math.PI / 2 + Math.PI / n + 2 * Math.PI * i / n;
                ring[i] = new GePoint3d(r * Math.Cos(a), r * Math.Sin(a), 0);
            }
            result.Add(ring);
            return result;
        }

        /// <summary>
        /// Transform from world to the system of the axes x, y, z (a point's coordinates along
        /// the three axes).
        /// </summary>
        public static GeMatrix3d GetCoordinateSystemToXYTransform(GeDirection3d x, GeDirection3d y, GeDirection3d z)
        {
            return new GeMatrix3d(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
        }

        /// <summary>
        /// Point at the given distance from p in the XY direction of angle.
        /// </summary>
        public GePoint3d polar(GePoint3d p, double angle, double distance)
        {
            return new GePoint3d(p.X + distance * Math.Cos(angle), p.Y + distance * Math.Sin(angle), p.Z);
        }

        /// <summary>
        /// Direction of v, reversed when it makes an obtuse angle with reference.
        /// </summary>
        public GeDirection3d GetDirByPositiveAngle(GeVector3d reference, GeVector3d v)
        {
            return reference.DotProduct(v) < 0 ? new GeDirection3d(-v) : new GeDirection3d(v);
        }

        /// <summary>
        /// Rotation that takes the world Z axis onto normal, so the world XY plane becomes the
        /// plane of that normal; v only names the point being placed and does not change the
        /// rotation.
        /// </summary>
        public GeMatrix3d ParseXY(GeDirection3d normal, GeVector3d v)
        {
            GeVector3d n = normal.GetAsVector3d();
            GeVector3d axis = GeVector3d.ZAxis.CrossProduct(n);
            double angle = GeVector3d.AngleBetween(GeVector3d.ZAxis, n);
            if (axis.IsZeroLength())
            {
                return angle < Math.PI / 2 ? GeMatrix3d.Identity : GeMatrix3d.Rotation(Math.PI, GeDirection3d.AxisX, GePoint3d.Origin);
            }
            return GeMatrix3d.Rotation(angle, new GeDirection3d(axis), GePoint3d.Origin);
        }

        /// <summary>
        /// Copy of v turned about Z by minus the angle of xDir, that is v measured from xDir as X
        /// axis; GeVector3d.TransformBy(xDir) turns it back.
        /// </summary>
        public GeVector3d GetCloneVectorToX(GeVector3d xDir, GeVector3d v)
        {
            double a = Math.Atan2(xDir.Y, xDir.X);
            return GeMatrix3d.Rotation(-a, GeDirection3d.AxisZ, GePoint3d.Origin).ApplyToVector(v);
        }
    }
}
