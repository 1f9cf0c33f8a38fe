using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that opens the settings window (钢筋设置) on the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcRebarSetting : XcBaseApp
    {
        /// <summary>
        /// Opens the settings window, which loads the document's settings (or the saved project
        /// settings file) and saves them itself.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            new MainWindow(_doc).ShowDialog();
            return Result.Succeeded;
        }
    }
}
