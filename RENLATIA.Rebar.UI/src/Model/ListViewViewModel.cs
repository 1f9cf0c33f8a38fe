namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The chosen element whose list values a list window sets.
    /// </summary>
    public class ListViewViewModel
    {
    }
}
