using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面的附加尺寸；未给定的值为 null
    /// </summary>
    [Serializable]
    public class XsecProp
    {
        /// <summary>
        /// 附加宽度
        /// </summary>
        public double? Wx0 { get; set; }

        /// <summary>
        /// 附加高度
        /// </summary>
        public double? H0 { get; set; }
    }
}
