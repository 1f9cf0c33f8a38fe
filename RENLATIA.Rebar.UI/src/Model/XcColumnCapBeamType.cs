namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// What the column cap's stirrups are measured from: the column or the beam end.
    /// </summary>
    public enum XcColumnCapBeamType
    {
        Column,
        Beam
    }
}
