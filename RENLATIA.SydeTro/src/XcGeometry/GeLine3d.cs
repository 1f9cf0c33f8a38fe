using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 无限直线: a point and a unit direction.
    /// </summary>
    [Serializable]
    public class GeLine3d
    {
        public GePoint3d Point { get; private set; }
        public GeDirection3d Dir { get; private set; }

        public GeLine3d(GePoint3d point, GeDirection3d dir)
        {
            Point = point;
            Dir = dir;
        }

        /// <summary>
        /// Foot of the perpendicular from p.
        /// </summary>
        public GePoint3d GetClosestPointTo(GePoint3d p)
        {
            GeVector3d d = Dir.GetAsVector3d();
            return Point + d * Point.GetVectorTo(p).DotProduct(d);
        }
    }
}
