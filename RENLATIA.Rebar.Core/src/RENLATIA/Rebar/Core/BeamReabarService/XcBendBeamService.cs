using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 暗扭梁配筋服务
    /// </summary>
    public class XcBendBeamService : XcBeamSvc
    {
    }
}
