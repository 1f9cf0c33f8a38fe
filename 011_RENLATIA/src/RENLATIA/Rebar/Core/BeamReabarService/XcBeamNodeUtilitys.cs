using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.CAD;
using RENLATIA.Common.Revit.Function;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory.Rebar.Bean;
using RENLATIA.Rebar.Factory.Rebar.Beam;
using RENLATIA.Common.Revit.Model.Architecture;
using RENLATIA.Rebar.Factory.Rebar.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common.Revit.Function.BaseData;
using RENLATIA.Common.Revit.Function.Architecture;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Function;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 节点工具类
    /// </summary>
    public class XcBeamNodeUtilitys
    {
    }
}
