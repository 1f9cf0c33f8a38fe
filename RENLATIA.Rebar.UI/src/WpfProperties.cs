using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Revit's application, whose user interface the add-in's windows stand in.
    /// </summary>
    public static class WpfProperties
    {
        public static UIApplication TheAppliction { get; set; }
    }
}
