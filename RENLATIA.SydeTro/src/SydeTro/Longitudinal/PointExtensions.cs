using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Turns a geometry point into the model's stored point.
    /// </summary>
    public static class PointExtensions
    {
        public static Point ToPoint(this GePoint3d point)
        {
            return new Point(point);
        }
    }
}
