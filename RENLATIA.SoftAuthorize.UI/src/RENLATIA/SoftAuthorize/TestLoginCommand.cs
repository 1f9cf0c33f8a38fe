/*
 * Revit command that only runs the UserCheck login flow. It reports Succeeded whatever that flow
 * returns, so the login dialogs can be exercised without gating any work.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.SoftAuthorize;
using RENLATIA.SoftAuthorize.UI.Utils;

namespace RENLATIA.SoftAuthorize
{
    [Transaction(TransactionMode.Manual)]
    public class TestLoginCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Document document = null;
            UserCheck.Login();
            return Result.Succeeded;
        }
    }
}
