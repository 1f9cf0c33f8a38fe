namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Tolerances shared by the geometry kernel and the analysis model.
    /// </summary>
    public static class GeTol
    {
        /// <summary>
        /// Distance tolerance.
        /// </summary>
        public const double DTOL = 1e-6;

        /// <summary>
        /// Angle tolerance in radians.
        /// </summary>
        public const double ATOL = 1e-8;
    }
}
