/*
 * Pairs a GePoint3d with an Id, which AnStdLayer rewrites to the point's sorted position; ToString
 * prints (X, Y, Z).
 */
using System;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class PointRelation
    {
        public GePoint3d Point { get; set; }

        public int Id { get; set; }

        public PointRelation()
        {
        }

        /// <summary>
        /// Copies X, Y and Z into a new GePoint3d.
        /// </summary>
        public PointRelation(Point point)
        {
            Point = new GePoint3d(point.X, point.Y, point.Z);
        }

        public PointRelation(GePoint3d point)
        {
            Point = point;
        }

        public override string ToString()
        {
            return String.Format("({0}, {1}, {2})", Point.X, Point.Y, Point.Z);
        }
    }
}
