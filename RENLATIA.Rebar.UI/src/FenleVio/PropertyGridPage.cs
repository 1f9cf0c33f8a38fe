namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// The page of the property grid, held in XcGlobal.PropertyGridPage. The first commit names the
    /// type but none of its members.
    /// </summary>
    public class PropertyGridPage
    {
    }
}
