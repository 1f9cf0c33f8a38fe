using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 梁钢筋创建服务
    /// </summary>
    public class XcBeamSvc
    {
    }
}
