using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Model
{
    /// <summary>
    /// 系统常量：单位换算、比较精度与已登记的钢筋几何
    /// </summary>
    public static class SysConfigModel
    {
        /// <summary>
        /// 每英尺的毫米数
        /// </summary>
        public const double NUMBER_FOOT = 304.8;

        /// <summary>
        /// 点重合的判断精度（英尺）
        /// </summary>
        public const double MinScale = XcDoubleEx.Precision;

        /// <summary>
        /// 已登记的钢筋几何，按几何 Id
        /// </summary>
        public static Dictionary<string, RalvoZaGeo> DicReGeo { get; } = new Dictionary<string, RalvoZaGeo>();
    }
}
