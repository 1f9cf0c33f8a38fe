/*
 * Represents an affine transform as sixteen doubles in row-major order and applies it to points
 * (with translation) and vectors (without). Static builders give rotation about an axis through a
 * point, uniform scaling about a point and a change of basis. Products and the inverse give new
 * matrices, and nothing writes to the array after construction. Every read goes through the
 * indexer, so a default value with no array behaves as the identity.
 */
using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 4x4 affine matrix, row major, with the translation in the last column. Instances are not
    /// changed once built; the default value acts as the identity.
    /// </summary>
    [Serializable]
    public struct GeMatrix3d
    {
        private readonly double[] _m;

        public static GeMatrix3d Identity
        {
            get { return new GeMatrix3d(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); }
        }

        public GeMatrix3d(double a00, double a01, double a02, double a03, double a10, double a11, double a12, double a13, double a20, double a21, double a22, double a23, double a30, double a31, double a32, double a33)
        {
            _m = new double[] { a00, a01, a02, a03, a10, a11, a12, a13, a20, a21, a22, a23, a30, a31, a32, a33 };
        }

        private GeMatrix3d(double[] m)
        {
            // Takes the array without copying; only the product operator calls this constructor,
            // and it passes a fresh array.
            _m = m;
        }

        public double this[int r, int c]
        {
            get
            {
                if (_m == null)
                {
                    return r == c ? 1.0 : 0.0;
                }
                // Row-major order puts entry (r,c) at index r*4+c, e.g. (1,3), the Y translation,
                // at index 7.
                return _m[r * 4 + c];
            }
        }

        /// <summary>
        /// Rotation by angle (right hand) about the axis through center.
        /// </summary>
        public static GeMatrix3d Rotation(double angle, GeDirection3d axis, GePoint3d center)
        {
            GeVector3d u = axis.GetAsVector3d().GetNormal();
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            double t = 1 - c;
            double x = u.X, y = u.Y, z = u.Z;
            // Axis-angle (Rodrigues) rotation entries for unit axis u, with c = cos, s = sin and t
            // = 1 - c.
            double r00 = t * x * x + c, r01 = t * x * y - s * z, r02 = t * x * z + s * y;
            double r10 = t * x * y + s * z, r11 = t * y * y + c, r12 = t * y * z - s * x;
            double r20 = t * x * z - s * y, r21 = t * y * z + s * x, r22 = t * z * z + c;
            // The translation column is center - R*center, so the center stays fixed: a quarter
            // turn about Z through (1,0,0) gives translation (1,-1,0) and maps (2,0,0) to (1,1,0).
            return new GeMatrix3d(
                r00, r01, r02, center.X - (r00 * center.X + r01 * center.Y + r02 * center.Z),
                r10, r11, r12, center.Y - (r10 * center.X + r11 * center.Y + r12 * center.Z),
                r20, r21, r22, center.Z - (r20 * center.X + r21 * center.Y + r22 * center.Z),
                0, 0, 0, 1);
        }

        /// <summary>
        /// Uniform scaling by s about center.
        /// </summary>
        public static GeMatrix3d Scaling(double s, GePoint3d center)
        {
            // The translation center*(1-s) keeps the center fixed: s = 2 about (1,1,1) maps
            // (2,2,2) to (3,3,3).
            return new GeMatrix3d(s, 0, 0, center.X * (1 - s), 0, s, 0, center.Y * (1 - s), 0, 0, s, center.Z * (1 - s), 0, 0, 0, 1);
        }

        /// <summary>
        /// Matrix whose columns are the axes and the origin: local coordinates to world.
        /// </summary>
        public static GeMatrix3d AlignCoordSys(GePoint3d origin, GeVector3d xAxis, GeVector3d yAxis, GeVector3d zAxis)
        {
            // The axes are used as given, with no normalizing or squaring.
            return new GeMatrix3d(xAxis.X, yAxis.X, zAxis.X, origin.X, xAxis.Y, yAxis.Y, zAxis.Y, origin.Y, xAxis.Z, yAxis.Z, zAxis.Z, origin.Z, 0, 0, 0, 1);
        }

        public GePoint3d Apply(GePoint3d p)
        {
            // The fourth row is not read, so no perspective divide happens.
            return new GePoint3d(
                this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
                this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
                this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);
        }

        public GeVector3d ApplyToVector(GeVector3d v)
        {
            // The translation column is ignored, since a vector has no position.
            return new GeVector3d(
                this[0, 0] * v.X + this[0, 1] * v.Y + this[0, 2] * v.Z,
                this[1, 0] * v.X + this[1, 1] * v.Y + this[1, 2] * v.Z,
                this[2, 0] * v.X + this[2, 1] * v.Y + this[2, 2] * v.Z);
        }

        /// <summary>
        /// Image of the X axis (first column).
        /// </summary>
        public GeVector3d VectorizeX()
        {
            return new GeVector3d(this[0, 0], this[1, 0], this[2, 0]);
        }

        /// <summary>
        /// Image of the Y axis (second column).
        /// </summary>
        public GeVector3d VectorizeY()
        {
            return new GeVector3d(this[0, 1], this[1, 1], this[2, 1]);
        }

        /// <summary>
        /// Inverse of an affine matrix.
        /// </summary>
        public GeMatrix3d Inverse()
        {
            // For [L t; 0 1] the inverse is [L^-1, -L^-1 t]; the fourth row of this matrix is
            // taken as 0 0 0 1 and is not read.
            Matrix3d l = new Matrix3d(this[0, 0], this[0, 1], this[0, 2], this[1, 0], this[1, 1], this[1, 2], this[2, 0], this[2, 1], this[2, 2]).Inverse();
            Vector3d t = l.PostMultiplyBy(new Vector3d(this[0, 3], this[1, 3], this[2, 3]));
            return new GeMatrix3d(l[0, 0], l[0, 1], l[0, 2], -t.x, l[1, 0], l[1, 1], l[1, 2], -t.y, l[2, 0], l[2, 1], l[2, 2], -t.z, 0, 0, 0, 1);
        }

        public static GeMatrix3d operator *(GeMatrix3d a, GeMatrix3d b)
        {
            double[] r = new double[16];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        // A full 4x4 product read through the indexer; for affine a and b,
                        // (a*b).Apply(p) equals a.Apply(b.Apply(p)), so b acts first.
                        s += a[i, k] * b[k, j];
                    }
                    r[i * 4 + j] = s;
                }
            }
            return new GeMatrix3d(r);
        }
    }
}
