using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Y-direction counterpart of the x joint shear record.
    /// </summary>
    class BraceInfoAsvjy
    {
        public int Index { get; set; }
        /// <summary>
        /// 内力
        /// </summary>
        public double N { get; set; }
        /// <summary>
        /// 剪力
        /// </summary>
        public double Vjy { get; set; }
        /// <summary>
        /// 分配配筋
        /// </summary>
        public double Asvjy { get; set; }
        /// <summary>
        /// 分配计算配筋
        /// </summary>
        public double Asvjycal { get; set; }
    }
}
