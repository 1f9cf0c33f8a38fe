using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that places slab corner bars. Changes need a transaction opened by the command
    /// itself.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dFloorCornerRebar : XcBaseApp
    {
    }
}
