using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that opens the bar-shape library (钢筋库).
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class XcRebarLibrary : XcBaseApp
    {
        /// <summary>
        /// Opens the library's window, which reads the library's tree, elements and bar rows on
        /// opening and writes its edits itself; saving closes it.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            RebarMainWindow.GetWindow().ShowDialog();
            return Result.Succeeded;
        }
    }
}
