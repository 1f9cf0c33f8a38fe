/*
 * Derives from the slab node base and overrides neither Execute overload, so both stay no-ops; it
 * only adds a private readonly string field.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RENLATIA.Common;
using RENLATIA.Rebar.Model.Foundation;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阳角有支座下部钢筋
    /// </summary>
    public class XcYJYZZXBGJ_Node1 : XcSlabNodeBase
    {
        private readonly string BWLA = "BWLA";
    }
}
