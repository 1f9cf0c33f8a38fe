using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that shows the bar pane (DockableDialog) registered at start-up, which lists the
    /// bar rows of the selected element.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class XcShowDockableDialog : XcBaseApp
    {
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            _uiApp.GetDockablePane(XcRebarApplication.DockableDialogId).Show();
            return Result.Succeeded;
        }
    }
}
