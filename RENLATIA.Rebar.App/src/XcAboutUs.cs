using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.View;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that opens the about window (关于): the program's version and the date.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcAboutUs : XcBaseApp
    {
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            new FrmAboutUs().ShowDialog();
            return Result.Succeeded;
        }
    }
}
