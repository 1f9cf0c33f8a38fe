using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;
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
