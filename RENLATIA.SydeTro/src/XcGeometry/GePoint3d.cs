using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 3D点. A value type; the difference of two points is again a point (the position vector
    /// from the second to the first), which converts to a GeVector3d.
    /// </summary>
    [Serializable]
    public struct GePoint3d
    {
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// 原点
        /// </summary>
        public static readonly GePoint3d Origin = new GePoint3d(0, 0, 0);

        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }
        public double Z { get { return _z; } set { _z = value; } }
        /// <summary>Y and Z read under the lower-case names the analysis model uses.</summary>
        public double y { get { return _y; } }
        public double z { get { return _z; } }

        public GePoint3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public GePoint3d(double x, double y) : this(x, y, 0) { }

        public GePoint3d(GePoint3d p) : this(p.X, p.Y, p.Z) { }

        /// <summary>
        /// Distance from the origin.
        /// </summary>
        public double Length { get { return Math.Sqrt(_x * _x + _y * _y + _z * _z); } }

        public double GetLength()
        {
            return Length;
        }

        public static double Distance(GePoint3d a, GePoint3d b)
        {
            return a.DistanceTo(b);
        }

        public double DistanceTo(GePoint3d p)
        {
            return (this - p).Length;
        }

        /// <summary>
        /// Vector from a to b.
        /// </summary>
        public static GeVector3d CalcVector(GePoint3d a, GePoint3d b)
        {
            return new GeVector3d(a, b);
        }

        public GeVector3d GetVectorTo(GePoint3d p)
        {
            return new GeVector3d(p.X - _x, p.Y - _y, p.Z - _z);
        }

        /// <summary>
        /// Vector from this point to the tip of v taken as a position.
        /// </summary>
        public GeVector3d GetVectorTo(GeVector3d v)
        {
            return new GeVector3d(v.X - _x, v.Y - _y, v.Z - _z);
        }

        public GeVector3d GetAsVector3d()
        {
            return new GeVector3d(_x, _y, _z);
        }

        public GeVector3d AsVector()
        {
            return GetAsVector3d();
        }

        public bool IsEqualTo(GePoint3d p)
        {
            return IsEqualTo(p, GeTol.DTOL);
        }

        public bool IsEqualTo(GePoint3d p, double tol)
        {
            return DistanceTo(p) <= tol;
        }

        /// <summary>
        /// Moves the point in place and returns it.
        /// </summary>
        public GePoint3d TransformBy(GeMatrix3d m)
        {
            this = m.Apply(this);
            return this;
        }

        public GePoint3d TransformBy(GeTransformation3d t)
        {
            return TransformBy(t.matrix);
        }

        /// <summary>
        /// Copy moved by v.
        /// </summary>
        public GePoint3d Translated(GeVector3d v)
        {
            return this + v;
        }

        /// <summary>
        /// Rotates the point in place about the axis through center and returns it.
        /// </summary>
        public GePoint3d RotateBy(double angle, GeVector3d axis, GePoint3d center)
        {
            return TransformBy(GeMatrix3d.Rotation(angle, new GeDirection3d(axis), center));
        }

        /// <summary>
        /// Scales the point in place about P.
        /// </summary>
        public void Scale(GePoint3d P, double S)
        {
            this = P + (this - P) * S;
        }

        /// <summary>
        /// Point reflected through P.
        /// </summary>
        public GePoint3d NormalizedMirror(GePoint3d P)
        {
            return new GePoint3d(2 * P.X - _x, 2 * P.Y - _y, 2 * P.Z - _z);
        }

        /// <summary>
        /// Point reflected in a plane.
        /// </summary>
        public GePoint3d Mirror(GePlane plane)
        {
            GeVector3d n = plane.Normal.GetAsVector3d();
            double d = (this - plane.Origin).AsVector().DotProduct(n);
            return this - n * (2 * d);
        }

        /// <summary>
        /// Angle between this and p, both taken as position vectors, from 0 to pi.
        /// </summary>
        public double AngleOnPlane(GePoint3d p)
        {
            return GeVector3d.AngleBetween(AsVector(), p.AsVector());
        }

        public double AngleTo(GePoint3d p)
        {
            return AngleOnPlane(p);
        }

        /// <summary>
        /// Angle of the position vector's XY projection from the X axis, from 0 to 2pi.
        /// </summary>
        public double AngleFromXAxis()
        {
            double a = Math.Atan2(_y, _x);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>
        /// Same direction from the origin, at distance r.
        /// </summary>
        public GePoint3d ToRadius(double r)
        {
            double len = Length;
            if (len < GeTol.DTOL)
            {
                return this;
            }
            return this * (r / len);
        }

        public GePoint3d GetMax(GePoint3d p)
        {
            return new GePoint3d(Math.Max(_x, p.X), Math.Max(_y, p.Y), Math.Max(_z, p.Z));
        }

        public GePoint3d GetMin(GePoint3d p)
        {
            return new GePoint3d(Math.Min(_x, p.X), Math.Min(_y, p.Y), Math.Min(_z, p.Z));
        }

        /// <summary>
        /// Coordinates in the plane's own system (Z is the height above the plane).
        /// </summary>
        public GePoint3d Convert2d(GePlane plane)
        {
            GeVector3d v = plane.Origin.GetVectorTo(this);
            return new GePoint3d(v.DotProduct(plane.XDirection.GetAsVector3d()), v.DotProduct(plane.YDirection.GetAsVector3d()), 0);
        }

        /// <summary>
        /// World point of plane coordinates (the inverse of Convert2d).
        /// </summary>
        public GePoint3d Convert3d(GePlane plane)
        {
            return plane.Origin + plane.XDirection * _x + plane.YDirection * _y + plane.Normal * _z;
        }

        public static GePoint3d operator +(GePoint3d p, GeVector3d v)
        {
            return new GePoint3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        }

        public static GePoint3d operator -(GePoint3d p, GeVector3d v)
        {
            return new GePoint3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        }

        public static GePoint3d operator +(GePoint3d p, GePoint3d q)
        {
            return new GePoint3d(p.X + q.X, p.Y + q.Y, p.Z + q.Z);
        }

        public static GePoint3d operator -(GePoint3d p, GePoint3d q)
        {
            return new GePoint3d(p.X - q.X, p.Y - q.Y, p.Z - q.Z);
        }

        public static GePoint3d operator -(GePoint3d p)
        {
            return new GePoint3d(-p.X, -p.Y, -p.Z);
        }

        public static GePoint3d operator *(GePoint3d p, double s)
        {
            return new GePoint3d(p.X * s, p.Y * s, p.Z * s);
        }

        public static GePoint3d operator *(double s, GePoint3d p)
        {
            return p * s;
        }

        public static GePoint3d operator /(GePoint3d p, double s)
        {
            return new GePoint3d(p.X / s, p.Y / s, p.Z / s);
        }

        public static bool operator ==(GePoint3d a, GePoint3d b)
        {
            return a.IsEqualTo(b);
        }

        public static bool operator !=(GePoint3d a, GePoint3d b)
        {
            return !a.IsEqualTo(b);
        }

        public static implicit operator GeVector3d(GePoint3d p)
        {
            return new GeVector3d(p.X, p.Y, p.Z);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GePoint3d))
            {
                return false;
            }
            GePoint3d p = (GePoint3d)obj;
            return _x == p.X && _y == p.Y && _z == p.Z;
        }

        public override int GetHashCode()
        {
            return (_x.GetHashCode() * 31 + _y.GetHashCode()) * 31 + _z.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("({0},{1},{2})", _x, _y, _z);
        }
    }
}
