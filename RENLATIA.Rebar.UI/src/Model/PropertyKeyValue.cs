namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// One key of a list window's list.
    /// </summary>
    public class PropertyKeyValue
    {
    }
}
