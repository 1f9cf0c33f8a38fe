using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阳角无支座上部钢筋:不锚入任何支座时
    /// </summary>
    public class XcYJWZZSBGJ_Node1 : XcSlabNodeBase
    {
    }
}
