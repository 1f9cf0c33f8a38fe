using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.RevitEx.Geometry;
using RENLATIA.Rebar.Calculate;
using RENLATIA.Rebar.UI.ElemData.Parm;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 平板方法集合类
    /// </summary>
    public static class XcSlabModelUtilitys
    {
    }
}
