namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// WPF settings of the add-in's user interface, held in XcGlobal.WpfPropertyUI. The first commit
    /// names the type but none of its members.
    /// </summary>
    public class WpfProperty
    {
    }
}
