namespace RENLATIA.SydeTro.Specialized
{
    /// <summary>
    /// Properties of a segment whose change bears on its rebar.
    /// </summary>
    public enum BaseStNeedRebarProperty
    {
        IsBearing,
        Thickness,
        Height,
    }
}
