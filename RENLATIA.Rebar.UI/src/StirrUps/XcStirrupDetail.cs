namespace RENLATIA.Rebar.UI.StirrUps
{
    /// <summary>
    /// One row of a column's stirrup detail.
    /// </summary>
    public class XcStirrupDetail
    {
        /// <summary>
        /// Whether this row is the only one used.
        /// </summary>
        public bool IsOnlyOne { get; set; }
    }
}
