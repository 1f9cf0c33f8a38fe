using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 构件的直线轴段:始点、终点、长度与线上的点
    /// </summary>
    public sealed class STLineSegment
    {
        public STLineSegment(GePoint3d startPoint, GePoint3d endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public GePoint3d StartPoint { get; private set; }

        public GePoint3d EndPoint { get; private set; }

        public double Length
        {
            get { return StartPoint.DistanceTo(EndPoint); }
        }

        /// <summary>
        /// The midpoint.
        /// </summary>
        public GePoint3d Center
        {
            get { return GetPoint(0.5); }
        }

        /// <summary>
        /// The point at parameter t, 0 at the start and 1 at the end; 0.5 is the midpoint.
        /// </summary>
        public GePoint3d GetPoint(double t)
        {
            return StartPoint + new GeVector3d(StartPoint, EndPoint) * t;
        }
    }
}
