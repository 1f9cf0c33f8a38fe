using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 3D向量. A value type; Normalize, TransformBy and Negate change the vector in place and
    /// return it.
    /// </summary>
    [Serializable]
    public struct GeVector3d
    {
        private double _x;
        private double _y;
        private double _z;

        public static readonly GeVector3d XAxis = new GeVector3d(1, 0, 0);
        public static readonly GeVector3d YAxis = new GeVector3d(0, 1, 0);
        public static readonly GeVector3d ZAxis = new GeVector3d(0, 0, 1);
        /// <summary>
        /// 零向量
        /// </summary>
        public static readonly GeVector3d Origin = new GeVector3d(0, 0, 0);

        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }
        public double Z { get { return _z; } set { _z = value; } }

        public GeVector3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public GeVector3d(GeVector3d v) : this(v.X, v.Y, v.Z) { }

        /// <summary>
        /// Vector from p1 to p2.
        /// </summary>
        public GeVector3d(GePoint3d p1, GePoint3d p2) : this(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z) { }

        public double Length()
        {
            return Math.Sqrt(_x * _x + _y * _y + _z * _z);
        }

        public double GetLength()
        {
            return Length();
        }

        public bool IsZeroLength()
        {
            return Length() < GeTol.DTOL;
        }

        /// <summary>
        /// Makes the vector unit length in place (a zero vector stays zero) and returns it.
        /// </summary>
        public GeVector3d Normalize()
        {
            double len = Length();
            if (len > 0)
            {
                _x /= len;
                _y /= len;
                _z /= len;
            }
            return this;
        }

        public GeVector3d GetNormal()
        {
            GeVector3d v = this;
            return v.Normalize();
        }

        public double DotProduct(GeVector3d v)
        {
            return _x * v.X + _y * v.Y + _z * v.Z;
        }

        public Vector3d CrossProduct(GeVector3d v)
        {
            return new Vector3d(_y * v.Z - _z * v.Y, _z * v.X - _x * v.Z, _x * v.Y - _y * v.X);
        }

        /// <summary>
        /// Angle between a and b, from 0 to pi.
        /// </summary>
        public static double AngleBetween(GeVector3d a, GeVector3d b)
        {
            double la = a.Length();
            double lb = b.Length();
            if (la == 0 || lb == 0)
            {
                return 0;
            }
            double c = a.DotProduct(b) / la / lb;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, c)));
        }

        public double AngleTo(GeVector3d v)
        {
            return AngleBetween(this, v);
        }

        /// <summary>
        /// Angle of the vector projected on the plane, measured from the plane's X direction
        /// towards its Y direction, from 0 to 2pi.
        /// </summary>
        public double AngleOnPlane(GePlane plane)
        {
            double x = DotProduct(plane.XDirection.GetAsVector3d());
            double y = DotProduct(plane.YDirection.GetAsVector3d());
            double a = Math.Atan2(y, x);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public bool IsParallelTo(GeVector3d v)
        {
            return IsParallelTo(v, GeTol.ATOL);
        }

        public bool IsParallelTo(GeVector3d v, double angularTolerance)
        {
            if (IsZeroLength() || v.IsZeroLength())
            {
                return false;
            }
            double a = AngleBetween(this, v);
            return a <= angularTolerance || Math.PI - a <= angularTolerance;
        }

        /// <summary>
        /// A unit vector at right angles to this one.
        /// </summary>
        public GeVector3d PerpVector()
        {
            GeVector3d axis = Math.Abs(_x) <= Math.Abs(_y) && Math.Abs(_x) <= Math.Abs(_z) ? XAxis : (Math.Abs(_y) <= Math.Abs(_z) ? YAxis : ZAxis);
            GeVector3d p = CrossProduct(axis);
            return p.Normalize();
        }

        /// <summary>
        /// Component of this vector along v.
        /// </summary>
        public GeVector3d ProjectTo(GeVector3d v)
        {
            double l2 = v.DotProduct(v);
            if (l2 == 0)
            {
                return Origin;
            }
            return v * (DotProduct(v) / l2);
        }

        public GeVector3d DivideBy(double s)
        {
            return this / s;
        }

        public GeDirection3d GetAsDirection()
        {
            return new GeDirection3d(this);
        }

        public GeDirection3d ToGeDir3d()
        {
            return new GeDirection3d(this);
        }

        public GePoint3d ToPoint3d()
        {
            return new GePoint3d(_x, _y, _z);
        }

        /// <summary>
        /// Transforms the vector in place (translation does not apply) and returns it.
        /// </summary>
        public GeVector3d TransformBy(GeMatrix3d m)
        {
            this = m.ApplyToVector(this);
            return this;
        }

        public GeVector3d TransformBy(Matrix3d m)
        {
            this = m.PostMultiplyBy(new Vector3d(this));
            return this;
        }

        /// <summary>
        /// Turns the vector in place about Z by the angle of xDir from the X axis and returns it
        /// (the inverse of GeUtils.GetCloneVectorToX).
        /// </summary>
        public GeVector3d TransformBy(GeVector3d xDir)
        {
            return TransformBy(GeMatrix3d.Rotation(Math.Atan2(xDir.Y, xDir.X), GeDirection3d.AxisZ, GePoint3d.Origin));
        }

        /// <summary>
        /// Transformed copy.
        /// </summary>
        public GeVector3d Transform(GeMatrix3d m)
        {
            return m.ApplyToVector(this);
        }

        public GeVector3d Transformed(GeTransformation3d t)
        {
            return t.TransformVector(this);
        }

        public GeVector3d Negate()
        {
            _x = -_x;
            _y = -_y;
            _z = -_z;
            return this;
        }

        public static GeVector3d operator +(GeVector3d a, GeVector3d b)
        {
            return new GeVector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static GeVector3d operator -(GeVector3d a, GeVector3d b)
        {
            return new GeVector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static GeVector3d operator -(GeVector3d a)
        {
            return new GeVector3d(-a.X, -a.Y, -a.Z);
        }

        public static GeVector3d operator *(GeVector3d a, double s)
        {
            return new GeVector3d(a.X * s, a.Y * s, a.Z * s);
        }

        public static GeVector3d operator *(double s, GeVector3d a)
        {
            return a * s;
        }

        public static GeVector3d operator /(GeVector3d a, double s)
        {
            return new GeVector3d(a.X / s, a.Y / s, a.Z / s);
        }

        public static bool operator ==(GeVector3d a, GeVector3d b)
        {
            return (a - b).Length() <= GeTol.DTOL;
        }

        public static bool operator !=(GeVector3d a, GeVector3d b)
        {
            return !(a == b);
        }

        public static bool operator ==(GeVector3d a, GeDirection3d b)
        {
            return a == b.GetAsVector3d();
        }

        public static bool operator !=(GeVector3d a, GeDirection3d b)
        {
            return !(a == b);
        }

        public static implicit operator GeDirection3d(GeVector3d v)
        {
            return new GeDirection3d(v);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GeVector3d))
            {
                return false;
            }
            GeVector3d v = (GeVector3d)obj;
            return _x == v.X && _y == v.Y && _z == v.Z;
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
