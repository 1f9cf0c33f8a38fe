using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 平板方法集合类
    /// </summary>
    public static class XcSlabModelUtilitys
    {
    }
}
