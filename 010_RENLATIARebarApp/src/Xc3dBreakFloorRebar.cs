using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.UI.ElemData;
using Floor = Autodesk.Revit.DB.Floor;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Floor helpers for slab break bars; a static class, so it holds only static members.
    /// </summary>
    public static class FloorFunction
    {
    }
    /// <summary>
    /// Command that places slab break bars and opens its own transactions.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dBreakFloorRebar : XcBaseApp
    {
    }
}
