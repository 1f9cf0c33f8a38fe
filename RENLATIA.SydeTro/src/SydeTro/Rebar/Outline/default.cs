namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// Pattern pieces of the default hoop notation.
    /// </summary>
    public static class @default
    {
        /// <summary>
        /// The count in full-width brackets after the spacing, e.g. "（4）".
        /// </summary>
        public const string COUNT = @"\s*（(?<Count>\d+)）";
    }
}
