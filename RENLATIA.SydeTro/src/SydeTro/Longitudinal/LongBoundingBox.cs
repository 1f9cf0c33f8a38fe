using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Axis-aligned box of a curve's points, in the axes the curve's points are given in.
    /// </summary>
    public class LongBoundingBox
    {
        private const double TOL = 0.001;
        private readonly Point _min;
        private readonly Point _max;

        public LongBoundingBox(params GePoint3d[] points)
        {
            _min = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            _max = new Point(double.MinValue, double.MinValue, double.MinValue);
            foreach (var p in points)
            {
                _min.X = Math.Min(_min.X, p.X);
                _min.Y = Math.Min(_min.Y, p.Y);
                _min.Z = Math.Min(_min.Z, p.Z);
                _max.X = Math.Max(_max.X, p.X);
                _max.Y = Math.Max(_max.Y, p.Y);
                _max.Z = Math.Max(_max.Z, p.Z);
            }
        }

        public LongBoundingBox(Point start, Point end)
            : this(start.ToPoint3d(), end.ToPoint3d())
        {
        }

        public Point GetMinPoint()
        {
            return _min;
        }

        public Point GetMaxPoint()
        {
            return _max;
        }

        /// <summary>
        /// True when this box lies inside the other, within TOL on every side.
        /// </summary>
        public bool Within(LongBoundingBox other)
        {
            return _min.X >= other._min.X - TOL && _min.Y >= other._min.Y - TOL && _min.Z >= other._min.Z - TOL
                && _max.X <= other._max.X + TOL && _max.Y <= other._max.Y + TOL && _max.Z <= other._max.Z + TOL;
        }
    }
}
