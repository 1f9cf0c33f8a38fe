using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core.Slab.板底层筋布置方式;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Rebar;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ElemData.Slab;
using RENLATIA.Rebar.UI.Model;
using static RENLATIA.Common.Revit.XcCurveGeoUtilitys;

namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// 阳角无支座上部钢筋:不锚入任何支座时
    /// </summary>
    public class XcYJWZZSBGJ_Node1 : XcSlabNodeBase
    {
    }
}
