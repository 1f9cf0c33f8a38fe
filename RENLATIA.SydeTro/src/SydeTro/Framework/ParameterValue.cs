namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// The value, as text, of one parameter.
    /// </summary>
    public sealed class ParameterValue
    {
        public ParamDefine Paramc { get; set; }

        public string Value { get; set; }
    }
}
