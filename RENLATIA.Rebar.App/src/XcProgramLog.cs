using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.ProgramLog.Views;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that opens the program log window: the rows of T_XcProgramlog in the document's
    /// database (the review system writes them), marked processed or deleted there; selecting a
    /// row zooms to its element.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class XcProgramLog : XcBaseApp
    {
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            ProgramLogWindow.GetWindow(_uiDoc).Show();
            return Result.Succeeded;
        }
    }
}
