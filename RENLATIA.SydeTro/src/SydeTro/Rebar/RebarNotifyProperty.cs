namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// Names of the rebar data whose change a member reports.
    /// </summary>
    public static class RebarNotifyProperty
    {
        /// <summary>
        /// The rebar input of the member was replaced.
        /// </summary>
        public const string RebarInput = "RebarInput";
    }
}
