using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 梁墙连钢筋处理服务
    /// </summary>
    public class XcBeamQLService
    {
    }
}
