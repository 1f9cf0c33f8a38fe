/*
 * Holds a 3D direction as three doubles that the constructors bring to unit length through the
 * component constructor and Normalize. The angle, parallel, codirectional, opposite and
 * perpendicular tests convert to GeVector3d. Their tolerance defaults to GeTol.ATOL, and the
 * angle-based tests compare the angle from GeVector3d.AngleBetween against it. Rotation and
 * reflection build new directions. TransformBy, PostMultiplyBy and PreMultiplyByInverseOf rewrite
 * the fields through Matrix3d and Vector3d, and of these only TransformBy renormalizes the result.
 */
using System;
using System.Xml.Serialization;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 3D方向. A value type built unit length from any non-zero vector (a zero vector stays zero,
    /// which IsNormalized reports). Negate, Normalize, TransformBy and the matrix products change
    /// the direction in place and return it.
    /// </summary>
    [Serializable]
    public struct GeDirection3d
    {
        /// <summary>
        /// The property setters below write these fields directly without renormalizing, so a value
        /// set component by component may not be unit length.
        /// </summary>
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// These are static readonly values, so calling an in-place member such as Negate or
        /// Normalize on them works on a temporary copy, and the shared axes keep their values.
        /// </summary>
        public static readonly GeDirection3d AxisX = new GeDirection3d(1, 0, 0);
        public static readonly GeDirection3d AxisY = new GeDirection3d(0, 1, 0);
        public static readonly GeDirection3d AxisZ = new GeDirection3d(0, 0, 1);
        /// <summary>
        /// ZAxis and kZAxis hold the same value as AxisZ, (0,0,1).
        /// </summary>
        public static readonly GeDirection3d ZAxis = AxisZ;
        public static readonly GeDirection3d kZAxis = AxisZ;

        /// <summary>
        /// Labels of the span directions of a slab edge.
        /// </summary>
        public const string Parallel = "P";
        public const string Transverse = "T";
        public const string Longitudinal = "L";

        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }
        public double Z { get { return _z; } set { _z = value; } }
        /// <summary>
        /// The lowercase aliases are excluded from XML so each component is written once, under X,
        /// Y and Z.
        /// </summary>
        [XmlIgnore]
        public double x { get { return _x; } set { _x = value; } }
        [XmlIgnore]
        public double y { get { return _y; } set { _y = value; } }
        [XmlIgnore]
        public double z { get { return _z; } set { _z = value; } }

        public GeDirection3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
            // Scales to unit length, e.g. (3,0,4) becomes (0.6,0,0.8); (0,0,0) stays zero because
            // Normalize skips a zero length.
            Normalize();
        }

        public GeDirection3d(GeVector3d v) : this(v.X, v.Y, v.Z) { }

        public GeDirection3d(Vector3d v) : this(v.x, v.y, v.z) { }

        /// <summary>
        /// Direction of the point's position vector.
        /// </summary>
        public GeDirection3d(GePoint3d p) : this(p.X, p.Y, p.Z) { }

        /// <summary>
        /// Direction from p1 to p2.
        /// </summary>
        public GeDirection3d(GePoint3d p1, GePoint3d p2) : this(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z) { }

        private double Len { get { return Math.Sqrt(_x * _x + _y * _y + _z * _z); } }

        public bool IsNormalized()
        {
            // Fails for the zero direction (length 0) and for values set through the setters whose
            // length is off from 1 by DTOL or more.
            return Math.Abs(Len - 1.0) < GeTol.DTOL;
        }

        public GeDirection3d Normalize()
        {
            double len = Len;
            if (len > 0)
            {
                _x /= len;
                _y /= len;
                _z /= len;
            }
            // Being a struct, this returns a copy taken after the change; the caller's variable
            // also holds the new value when the call is made on a variable rather than a readonly
            // field.
            return this;
        }

        public double Length2D()
        {
            // Length of the projection on the XY plane, e.g. 0.6 for (0.6,0,0.8).
            return Math.Sqrt(_x * _x + _y * _y);
        }

        public GeVector3d GetAsVector3d()
        {
            return new GeVector3d(_x, _y, _z);
        }

        public GeVector3d GetValue()
        {
            return GetAsVector3d();
        }

        public void Set(GeDirection3d d)
        {
            _x = d.X;
            _y = d.Y;
            _z = d.Z;
        }

        public double DotProduct(GeVector3d v)
        {
            return _x * v.X + _y * v.Y + _z * v.Z;
        }

        public double Dot(GeVector3d v)
        {
            return DotProduct(v);
        }

        public GeDirection3d CrossProduct(GeDirection3d d)
        {
            // The result goes through the constructor, so it is unit length; AxisX cross AxisY
            // gives (0,0,1), and parallel inputs give the zero direction.
            return new GeDirection3d(_y * d.Z - _z * d.Y, _z * d.X - _x * d.Z, _x * d.Y - _y * d.X);
        }

        public GeVector3d CrossProduct(GeVector3d v)
        {
            return GetAsVector3d().CrossProduct(v);
        }

        public double AngleTo(GeDirection3d d)
        {
            return GeVector3d.AngleBetween(GetAsVector3d(), d.GetAsVector3d());
        }

        public double AngleTo(GeVector3d v)
        {
            return GeVector3d.AngleBetween(GetAsVector3d(), v);
        }

        public bool IsEqualTo(GeDirection3d d)
        {
            return IsEqualTo(d, GeTol.ATOL);
        }

        public bool IsEqualTo(GeDirection3d d, double angularTolerance)
        {
            // Equality here means codirectional within the angular tolerance, not equal
            // components; NearlyEquals passes GeTol.DTOL as that angle.
            return IsCodirectionalTo(d, angularTolerance);
        }

        public bool NearlyEquals(GeDirection3d d)
        {
            return IsEqualTo(d, GeTol.DTOL);
        }

        public bool IsParallelTo(GeDirection3d d)
        {
            return IsParallelTo(d, GeTol.ATOL);
        }

        public bool IsParallelTo(GeDirection3d d, double angularTolerance)
        {
            // The parallel test is left to GeVector3d.IsParallelTo; the GeVector3d overload below,
            // which has no tolerance argument, relies on that class's own default.
            return GetAsVector3d().IsParallelTo(d.GetAsVector3d(), angularTolerance);
        }

        public bool IsParallelTo(GeVector3d v)
        {
            return GetAsVector3d().IsParallelTo(v);
        }

        public bool IsParallelTo(Vector3d v)
        {
            return IsParallelTo((GeVector3d)v);
        }

        public bool IsCodirectionalTo(GeDirection3d d)
        {
            return IsCodirectionalTo(d, GeTol.ATOL);
        }

        public bool IsCodirectionalTo(GeDirection3d d, double angularTolerance)
        {
            // Compares the angle from GeVector3d.AngleBetween with the tolerance; the opposite and
            // perpendicular tests below measure its distance from pi and from pi/2.
            return AngleTo(d) <= angularTolerance;
        }

        public bool IsOppositeTo(GeDirection3d d)
        {
            return IsOppositeTo(d, GeTol.ATOL);
        }

        public bool IsOppositeTo(GeDirection3d d, double angularTolerance)
        {
            return Math.PI - AngleTo(d) <= angularTolerance;
        }

        public bool IsPerpendicularTo(GeDirection3d d)
        {
            return IsPerpendicularTo(d, GeTol.ATOL);
        }

        public bool IsPerpendicularTo(GeDirection3d d, double angularTolerance)
        {
            return Math.Abs(Math.PI / 2 - AngleTo(d)) <= angularTolerance;
        }

        /// <summary>
        /// Reverses the direction in place and returns it.
        /// </summary>
        public GeDirection3d Negate()
        {
            _x = -_x;
            _y = -_y;
            _z = -_z;
            return this;
        }

        /// <summary>
        /// Reversed copy.
        /// </summary>
        public GeDirection3d Negated()
        {
            return new GeDirection3d(-_x, -_y, -_z);
        }

        public GeDirection3d Opposite()
        {
            return Negated();
        }

        /// <summary>
        /// Direction reflected in the plane whose normal is n.
        /// </summary>
        public GeDirection3d NormalizedMirror(GeVector3d n)
        {
            GeVector3d u = n.GetNormal();
            GeVector3d v = GetAsVector3d();
            // Reflection v - 2(v.u)u with u the unit normal; (0.6,0,0.8) reflected in the plane of
            // normal Z gives (0.6,0,-0.8).
            return new GeDirection3d(v - u * (2 * v.DotProduct(u)));
        }

        /// <summary>
        /// Copy rotated by angle about the axis direction (right hand).
        /// </summary>
        public GeDirection3d Rotated(GeDirection3d axis, double angle)
        {
            // The rotation centre is the origin; ApplyToVector drops translation anyway, so only
            // the axis and the angle matter.
            return new GeDirection3d(GeMatrix3d.Rotation(angle, axis, GePoint3d.Origin).ApplyToVector(GetAsVector3d()));
        }

        public GeVector3d Transformed(GeTransformation3d t)
        {
            return t.TransformVector(GetAsVector3d());
        }

        /// <summary>
        /// A unit vector at right angles to this direction.
        /// </summary>
        public GeVector3d GetPerpendicularVector()
        {
            return GetAsVector3d().PerpVector();
        }

        /// <summary>
        /// This direction projected on the plane whose normal is n.
        /// </summary>
        public GeVector3d GetProjectedVector(GeVector3d n)
        {
            GeVector3d v = GetAsVector3d();
            // The result is a GeVector3d and is not renormalized.
            return v - v.ProjectTo(n);
        }

        public GeDirection3d TransformBy(Matrix3d m)
        {
            // Going through the constructor renormalizes, so a matrix with scaling still leaves a
            // unit direction.
            Set(new GeDirection3d(m.PostMultiplyBy(new Vector3d(_x, _y, _z))));
            return this;
        }

        /// <summary>
        /// Multiplies by the inverse of m in place (world to the system of m).
        /// </summary>
        public GeDirection3d PreMultiplyByInverseOf(Matrix3d m)
        {
            Vector3d v = new Vector3d(_x, _y, _z);
            v.PreMultiplyByInverseOf(m);
            // Copied back as they are, with no renormalizing: unlike TransformBy, a matrix with
            // scaling leaves a non-unit direction here and in PostMultiplyBy.
            _x = v.x;
            _y = v.y;
            _z = v.z;
            return this;
        }

        /// <summary>
        /// Multiplies by m in place (the system of m to world).
        /// </summary>
        public GeDirection3d PostMultiplyBy(Matrix3d m)
        {
            Vector3d v = m.PostMultiplyBy(new Vector3d(_x, _y, _z));
            _x = v.x;
            _y = v.y;
            _z = v.z;
            return this;
        }

        /// <summary>
        /// Scaling gives a plain GeVector3d, of length s for a unit direction, rather than a
        /// direction.
        /// </summary>
        public static GeVector3d operator *(GeDirection3d d, double s)
        {
            return new GeVector3d(d.X * s, d.Y * s, d.Z * s);
        }

        public static GeVector3d operator *(double s, GeDirection3d d)
        {
            return d * s;
        }

        /// <summary>
        /// Vector scaled component by component by the direction.
        /// </summary>
        public static GeVector3d operator *(GeVector3d v, GeDirection3d d)
        {
            // Component-wise product, not a dot product: (2,3,4) times (0,1,0) gives (0,3,0).
            return new GeVector3d(v.X * d.X, v.Y * d.Y, v.Z * d.Z);
        }

        public static bool operator ==(GeDirection3d a, GeDirection3d b)
        {
            return a.GetAsVector3d() == b.GetAsVector3d();
        }

        public static bool operator !=(GeDirection3d a, GeDirection3d b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The implicit conversion lets a direction be passed wherever a GeVector3d is taken, such
        /// as the DotProduct argument.
        /// </summary>
        public static implicit operator GeVector3d(GeDirection3d d)
        {
            return d.GetAsVector3d();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GeDirection3d))
            {
                return false;
            }
            GeDirection3d d = (GeDirection3d)obj;
            // Exact component comparison, matching GetHashCode, which mixes the three component
            // hashes with factor 31; operator == instead compares through GeVector3d.
            return _x == d.X && _y == d.Y && _z == d.Z;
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
