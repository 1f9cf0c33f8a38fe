using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 柱帽纵筋锚入板内节点1:当板受力筋不锚入柱帽内时
    /// </summary>
    public class XcZMZJMRBN_Node1 : XcSlabNodeBase
    {
    }
}
