using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.GeoUtilities;
using RENLATIA.Common.Revit.Geometry;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Fac;
using RENLATIA.Common.Revit.FamilyKits;
using RENLATIA.Rebar.Factory;
using Line = Autodesk.Revit.DB.Line;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.ElemCal.Slab;
using RENLATIA.MathLib;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that adds strengthening bars around openings. Revit opens no transaction for it, so
    /// the command must open its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    internal class Xc3dHoleStrenthen : XcBaseApp
    {
    }
}
