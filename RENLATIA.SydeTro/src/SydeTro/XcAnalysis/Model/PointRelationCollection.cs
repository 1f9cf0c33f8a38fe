using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    /// <summary>
    /// The analysis points at one end of a curve, the first of them being that end itself. Point
    /// is the end's position; the collection stands for it in arithmetic and comparisons.
    /// </summary>
    public class PointRelationCollection : List<PointRelation>
    {
        public PointRelationCollection(Point point)
        {
            Add(new PointRelation(point));
        }

        public GePoint3d Point
        {
            get { return this[0].Point; }
        }

        public GeVector3d AsVector()
        {
            return Point.AsVector();
        }

        public static implicit operator GePoint3d(PointRelationCollection points)
        {
            return points.Point;
        }

        public static implicit operator Point(PointRelationCollection points)
        {
            return new Point(points.Point);
        }

        /// <summary>
        /// The vector from b to a.
        /// </summary>
        public static Vector3d operator -(PointRelationCollection a, PointRelationCollection b)
        {
            return new Vector3d(a.AsVector() - b.AsVector());
        }

        /// <summary>
        /// Two ends are equal when their positions are.
        /// </summary>
        public static bool operator ==(PointRelationCollection a, PointRelationCollection b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return ReferenceEquals(a, b);
            }
            return a.Point == b.Point;
        }

        public static bool operator !=(PointRelationCollection a, PointRelationCollection b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is PointRelationCollection && this == (PointRelationCollection)obj;
        }

        public override int GetHashCode()
        {
            return Point.GetHashCode();
        }
    }
}
