using System.Data.SQLite;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.UI.ElemData;
using Line = Autodesk.Revit.DB.Line;
using System.Windows.Forms;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that lays bars from drawings. Any model change must sit inside a transaction opened
    /// here.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class RalvoZaLay : XcBaseApp
    {
    }
}
