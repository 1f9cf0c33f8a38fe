using System;
using System.Collections.Generic;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 一组纵筋：级别、直径与各根的位置
    /// </summary>
    [Serializable]
    public class XcLongBaseInfo
    {
        public XcLongBaseInfo()
        {
            LongBarInfos = new List<XcLongBarInfo>();
        }

        /// <summary>
        /// 级别
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// 各根纵筋
        /// </summary>
        public List<XcLongBarInfo> LongBarInfos { get; set; }
        /// <summary>
        /// 钢筋信息：根数、级别与直径，如“4二级22”；没有钢筋时为空
        /// </summary>
        public string GetRebarInfo()
        {
            return LongBarInfos.Count == 0 ? string.Empty : $"{LongBarInfos.Count}{Level}{Diameter}";
        }
    }
}
