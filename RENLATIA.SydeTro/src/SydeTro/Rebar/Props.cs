namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// Names of the rebar objects' properties, as their change notices carry them.
    /// </summary>
    public static class Props
    {
        public const string IsChecked = "IsChecked";
        public const string RInput = "RInput";
        public const string ROutput = "ROutput";
    }
}
