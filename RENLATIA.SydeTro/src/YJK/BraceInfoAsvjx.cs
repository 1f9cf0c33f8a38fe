using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Brace joint shear and its x-direction rebar allocation.
    /// </summary>
    class BraceInfoAsvjx
    {
        public int Index { get; set; }
        /// <summary>
        /// 内力
        /// </summary>
        public double N { get; set; }
        /// <summary>
        /// 剪力
        /// </summary>
        public double Vjx { get; set; }
        /// <summary>
        /// 分配配筋
        /// </summary>
        public double Asvjx { get; set; }
        /// <summary>
        /// 分配计算配筋
        /// </summary>
        public double Asvjxcal { get; set; }
    }
}
