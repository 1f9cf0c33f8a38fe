namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Tolerance of the curve comparisons.
    /// </summary>
    public static class GeometryUtils
    {
        public const double TOL = 0.001;
    }
}
