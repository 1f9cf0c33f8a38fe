namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// WPF settings of the add-in's user interface, held in XcGlobal.WpfPropertyUI. It has no
    /// members yet.
    /// </summary>
    public class WpfProperty
    {
    }
}
