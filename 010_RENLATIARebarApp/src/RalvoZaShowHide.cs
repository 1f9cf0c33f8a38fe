using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that shows or hides bars; it opens its own transactions.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class RalvoZaShowHide : XcBaseApp
    {
    }
}
