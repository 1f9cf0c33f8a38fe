/*
 * A two-dimensional point or vector of doubles with component-wise negation, addition and
 * subtraction, and scaling by a scalar. Every operator returns a new value and leaves its operands
 * unchanged.
 */
using System;

namespace RENLATIA.XcFramework.Component.Table
{
    public struct CPoint
    {
        public double X;
        public double Y;
        public CPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
        public static CPoint operator -(CPoint source)
        {
            return new CPoint(-source.X, -source.Y);
        }
        public static CPoint operator -(CPoint left, CPoint right)
        {
            return new CPoint(left.X - right.X, left.Y - right.Y);
        }
        public static CPoint operator +(CPoint left, CPoint right)
        {
            return new CPoint(left.X + right.X, left.Y + right.Y);
        }
        public static CPoint operator *(CPoint left, double value)
        {
            return new CPoint(left.X * value, left.Y * value);
        }
        /// <summary>
        /// Dividing by zero raises no exception: a nonzero component becomes an infinity and a zero
        /// component becomes NaN.
        /// </summary>
        public static CPoint operator /(CPoint left, double value)
        {
            return new CPoint(left.X / value, left.Y / value);
        }

        public override string ToString()
        {
            return $"CPoint:{{X={X}, Y={Y}}}";
        }

        /// <summary>
        /// Uses double.Equals, so NaN components compare equal here, unlike with the == operator on
        /// doubles.
        /// </summary>
        public bool Equals(CPoint other)
        {
            return X.Equals(other.X) && Y.Equals(other.Y);
        }
    }
}
