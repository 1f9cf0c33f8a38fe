using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 标准截面：按规格编号（如 "A-100X50"）取用的截面
    /// </summary>
    [Serializable]
    public abstract class SectionStandard : SectionBase
    {
        /// <summary>
        /// 规格编号
        /// </summary>
        public string SpecificationId { get; set; }
    }
}
