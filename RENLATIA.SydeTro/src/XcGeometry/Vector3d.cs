using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Vector of the analysis model (lower-case components, index 0 to 2). A value type;
    /// Normalize and the matrix products change it in place.
    /// </summary>
    [Serializable]
    public struct Vector3d
    {
        public double x;
        public double y;
        public double z;

        public static readonly Vector3d XAxis = new Vector3d(1, 0, 0);
        public static readonly Vector3d YAxis = new Vector3d(0, 1, 0);
        public static readonly Vector3d ZAxis = new Vector3d(0, 0, 1);

        public Vector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3d(Vector3d v) : this(v.x, v.y, v.z) { }

        public Vector3d(GeVector3d v) : this(v.X, v.Y, v.Z) { }

        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        /// <summary>The components read under upper-case names as well.</summary>
        public double X { get { return x; } }
        public double Y { get { return y; } }
        public double Z { get { return z; } }

        public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

        /// <summary>
        /// Unit vector of the same direction.
        /// </summary>
        public Vector3d Normal
        {
            get
            {
                Vector3d v = this;
                v.Normalize();
                return v;
            }
        }

        public void Normalize()
        {
            double len = Length;
            if (len > 0)
            {
                x /= len;
                y /= len;
                z /= len;
            }
        }

        public double Dot(Vector3d v)
        {
            return x * v.x + y * v.y + z * v.z;
        }

        public bool IsParallelTo(Vector3d v)
        {
            return ((GeVector3d)this).IsParallelTo((GeVector3d)v);
        }

        public Vector3d Cross(Vector3d v)
        {
            return new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }

        /// <summary>
        /// this = inverse(m) * this.
        /// </summary>
        public void PreMultiplyByInverseOf(Matrix3d m)
        {
            this = m.Inverse().PostMultiplyBy(this);
        }

        /// <summary>
        /// this = m * this.
        /// </summary>
        public void PostMultiplyBy(Matrix3d m)
        {
            this = m.PostMultiplyBy(this);
        }

        public GeDirection3d ToGeDir3d()
        {
            return new GeDirection3d(this);
        }

        public static Vector3d operator +(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3d operator -(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3d operator -(Vector3d a)
        {
            return new Vector3d(-a.x, -a.y, -a.z);
        }

        public static Vector3d operator *(Vector3d a, double s)
        {
            return new Vector3d(a.x * s, a.y * s, a.z * s);
        }

        public static implicit operator GeVector3d(Vector3d v)
        {
            return new GeVector3d(v.x, v.y, v.z);
        }

        public static implicit operator GeDirection3d(Vector3d v)
        {
            return new GeDirection3d(v);
        }

        public static implicit operator Vector3d(GeDirection3d d)
        {
            return new Vector3d(d.X, d.Y, d.Z);
        }

        public override string ToString()
        {
            return string.Format("({0},{1},{2})", x, y, z);
        }
    }
}
