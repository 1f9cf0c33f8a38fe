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
    /// 长度段分段信息
    /// </summary>
    public class SegLen
    {
        /// <summary>
        /// Idx
        /// </summary>
        public int Idx;
        /// <summary>
        /// Start
        /// </summary>
        public double Start;
        /// <summary>
        /// End
        /// </summary>
        public double End;
        /// <summary>
        /// 额外添加点
        /// 0 添加起始箍筋
        /// 1 添加末尾箍筋
        /// 2 均不添加
        /// </summary>
        public int AddPoint;
    }
}
