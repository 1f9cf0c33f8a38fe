namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// The page of the property grid, held in XcGlobal.PropertyGridPage. It has no members
    /// yet.
    /// </summary>
    public class PropertyGridPage
    {
    }
}
