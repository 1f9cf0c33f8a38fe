/*
 * Derives from the slab node base and overrides neither Execute overload, so calling either one on
 * it does nothing.
 */
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RENLATIA.Common;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阴角无支座上部钢筋
    /// </summary>
    public class XcYinJWZZSBGJ_Node1 : XcSlabNodeBase
    {
        private readonly string BWLA = "BWLA";
    }
}
