using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Extensions
{
    /// <summary>
    /// 点列的扩展方法
    /// </summary>
    public static class GePoint3dExtensions
    {
        /// <summary>
        /// The closed ring of coplanar points as its edges, last point joined back to the first.
        /// </summary>
        public static GeCurve2d[] GetCoplanarGeCurve(this GePoint3d[] points)
        {
            if (points.Length < 2) return new GeCurve2d[0];
            var curves = new GeCurve2d[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                curves[i] = new GeCurve2d(points[i], points[(i + 1) % points.Length]);
            }
            return curves;
        }
    }
}
