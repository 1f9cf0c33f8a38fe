namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// One choice of a lap-setting cell read from the settings database: its number, its value and
    /// the code of its source.
    /// </summary>
    public class XcLapAnalysis
    {
        public int Id { get; set; }

        public string Value { get; set; }

        public string code { get; set; }

        /// <summary>
        /// Set when the value was changed from another cell's sample data.
        /// </summary>
        public bool IsOtherChange { get; set; }
    }
}
