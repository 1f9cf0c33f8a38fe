using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 3D圆: center, unit normal and radius.
    /// </summary>
    [Serializable]
    public class GeCircle3d
    {
        public GePoint3d Center { get; private set; }
        public GeVector3d Normal { get; private set; }
        public double Radius { get; private set; }

        public GeCircle3d(GePoint3d center, GeVector3d normal, double radius)
        {
            Center = center;
            Normal = normal.GetNormal();
            Radius = radius;
        }

        /// <summary>
        /// Adds the points where this circle meets another circle of the same plane to points
        /// (none, one for touching circles, or two). Circles whose planes differ by more than
        /// the angular tolerance (or lie apart by more than tol) give none.
        /// </summary>
        public void IntersectWith(GeCircle3d other, GePoint3dCollection points, double tol, double angularTolerance)
        {
            double angTol = Math.Max(angularTolerance, GeTol.ATOL);
            if (!Normal.IsParallelTo(other.Normal, angTol) || Math.Abs(Center.GetVectorTo(other.Center).DotProduct(Normal)) > tol)
            {
                return;
            }
            GeVector3d cc = Center.GetVectorTo(other.Center);
            double d = cc.Length();
            if (d <= tol || d > Radius + other.Radius + tol || d < Math.Abs(Radius - other.Radius) - tol)
            {
                return;
            }
            GeVector3d u = cc / d;
            double a = (Radius * Radius - other.Radius * other.Radius + d * d) / (2 * d);
            double h = Math.Sqrt(Math.Max(0.0, Radius * Radius - a * a));
            GePoint3d m = Center + u * a;
            if (h <= tol)
            {
                points.Add(m);
                return;
            }
            GeVector3d w = Normal.CrossProduct(u);
            w.Normalize();
            points.Add(m + w * h);
            points.Add(m - w * h);
        }
    }
}
