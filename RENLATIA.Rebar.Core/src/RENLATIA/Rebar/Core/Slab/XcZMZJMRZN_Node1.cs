using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 柱帽纵筋锚入柱内节点1:当板受力筋不锚入柱帽内时
    /// </summary>
    public class XcZMZJMRZN_Node1 : XcSlabNodeBase
    {
    }
}
