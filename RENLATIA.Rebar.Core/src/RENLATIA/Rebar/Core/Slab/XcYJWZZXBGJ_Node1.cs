/*
 * Derives from the slab node base and overrides neither Execute overload, so calling either one
 * does nothing.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RENLATIA.Common;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阳角无支座下部钢筋
    /// </summary>
    public class XcYJWZZXBGJ_Node1 : XcSlabNodeBase
    {
        private readonly string BWLA = "BWLA";
    }
}
