namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Yes or no, as the settings store it.
    /// </summary>
    public enum YNType
    {
        Y,
        N,
    }
}
