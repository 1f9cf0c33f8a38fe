using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 加密信息
    /// </summary>
    public class HoopingRange
    {
        /// <summary>
        /// 开始
        /// </summary>
        public double Start;
        /// <summary>
        /// 结束
        /// </summary>
        public double End;
        /// <summary>
        /// 钢筋配置
        /// </summary>
        public RalvoZaGeo RebarInfo;
    }
}
