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
    /// 钢筋数据
    /// </summary>
    public class XcCurveSegment
    {
        /// <summary>
        /// 截取索引
        /// </summary>
        public int m_Idx;

        /// <summary>
        /// 区间钢筋配置
        /// </summary>
        public RalvoZaGeo m_RebarInfo;

        /// <summary>
        /// 开始
        /// </summary>
        public double Start;
        /// <summary>
        /// 结束
        /// </summary>
        public double End;
    }
}
