using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 板的单根钢筋数据的基类
    /// </summary>
    public abstract class XcBaseSlabRebarData : XcBaseRebarData
    {
    }
}
