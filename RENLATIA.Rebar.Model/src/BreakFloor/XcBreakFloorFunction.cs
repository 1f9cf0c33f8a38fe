using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using PvLogiciels.dotNetProtector;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary> 断梁相关方法 </summary>
    [PrivateImplementionDetails]
    public static class XcBreakFloorFunction
    {
    }
}
