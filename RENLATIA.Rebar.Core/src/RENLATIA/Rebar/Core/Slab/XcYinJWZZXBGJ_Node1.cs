using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Common.RENLATIA.Common;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阴角无支座下部钢筋
    /// </summary>
    public class XcYinJWZZXBGJ_Node1 : XcSlabNodeBase
    {
    }
}
