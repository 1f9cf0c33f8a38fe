namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// Factors of the rebar calculation.
    /// </summary>
    public static class RebarHelper
    {
        /// <summary>
        /// One percent: a reinforcement ratio given in percent times RMP is the plain ratio
        /// (0.25 % gives 0.0025).
        /// </summary>
        public const double RMP = 0.01;
    }
}
