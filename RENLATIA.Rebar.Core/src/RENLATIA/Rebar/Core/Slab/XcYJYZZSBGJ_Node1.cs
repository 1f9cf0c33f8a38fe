using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阳角有支座上部钢筋
    /// </summary>
    public class XcYJYZZSBGJ_Node1 : XcSlabNodeBase
    {
    }
}
