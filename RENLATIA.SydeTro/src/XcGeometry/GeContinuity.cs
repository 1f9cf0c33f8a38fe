namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// The implicit values 0 to 6 rise with smoothness, so ordinal comparisons depend on this
    /// declaration order.
    /// </summary>
    public enum GeContinuity
    {
         GeomAbs_C0,///< positional continuity
         GeomAbs_G1,///< tangency continuity
         GeomAbs_C1,///< derivative vector continuity
         GeomAbs_G2,///< cerivative vector 2 continuity
         GeomAbs_C2,///< derivativec vector 3 continuity
         GeomAbs_C3,///< Order 3 vector
         GeomAbs_CN  ///< order N vector
    }
}
