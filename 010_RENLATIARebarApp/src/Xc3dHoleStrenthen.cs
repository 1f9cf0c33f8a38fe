using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using Line = Autodesk.Revit.DB.Line;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that adds strengthening bars around openings. Revit opens no transaction for it, so
    /// the command must open its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Xc3dHoleStrenthen : XcBaseApp
    {
    }
}
