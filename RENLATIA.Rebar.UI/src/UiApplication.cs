using System.Windows;
using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The add-in's windows within Revit's user interface.
    /// </summary>
    public class UiApplication
    {
        public static UiApplication Instance { get; } = new UiApplication();

        /// <summary>
        /// The WPF window that owns the add-in's dialogs in Revit's user interface. Revit's main
        /// window is not a WPF window, so there is none and the dialogs stand on their own.
        /// </summary>
        public Window GetUiWindow(UIApplication app)
        {
            return null;
        }
    }
}
