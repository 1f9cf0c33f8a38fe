using System;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 柱截面尺寸：B 边与 H 边的宽度
    /// </summary>
    [Serializable]
    public struct XcSection
    {
        /// <summary>
        /// B 边宽度
        /// </summary>
        public double WidthB { get; set; }

        /// <summary>
        /// H 边宽度
        /// </summary>
        public double WidthH { get; set; }
    }
}
