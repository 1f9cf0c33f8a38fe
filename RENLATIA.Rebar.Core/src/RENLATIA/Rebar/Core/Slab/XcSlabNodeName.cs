namespace RENLATIA.Rebar.Core.Slab
{
    /// <summary>
    /// Names of slab detailing rules, kept as constants whose values are the Chinese rule names
    /// themselves. The corner entries cover every combination of 阳角 or 阴角, with or without a
    /// support, and top or bottom bars: eight constants, one per combination.
    /// </summary>
    public class XcSlabNodeName
    {
        /// <summary>
        /// 板受力筋锚入柱墩、柱帽节点
        /// </summary>
        public const string BSLJMRZDZM = "板受力筋锚入柱墩、柱帽节点";
        /// <summary>
        /// 柱帽纵筋锚入板内节点
        /// </summary>
        public const string ZMZJMRBN = "柱帽纵筋锚入板内节点";
        /// <summary>
        /// 柱帽纵筋锚入柱内节点
        /// </summary>
        public const string ZMZJMRZN = "柱帽纵筋锚入柱内节点";
        /// <summary>
        /// 阳角无支座上部钢筋
        /// </summary>
        public const string YangJWZZSBGJ = "阳角无支座上部钢筋";
        /// <summary>
        /// 阳角无支座下部钢筋
        /// </summary>
        public const string YangJWZZXBGJ = "阳角无支座下部钢筋";
        /// <summary>
        /// 阳角有支座上部钢筋
        /// </summary>
        public const string YangJYZZSBGJ = "阳角有支座上部钢筋";
        /// <summary>
        /// 阳角有支座下部钢筋
        /// </summary>
        public const string YangJYZZXBGJ = "阳角有支座下部钢筋";
        /// <summary>
        /// 阴角无支座上部钢筋
        /// </summary>
        public const string YinJWZZSBGJ = "阴角无支座上部钢筋";
        /// <summary>
        /// 阴角无支座下部钢筋
        /// </summary>
        public const string YinJWZZXBGJ = "阴角无支座下部钢筋";
        /// <summary>
        /// 阴角有支座上部钢筋
        /// </summary>
        public const string YinJYZZSBGJ = "阴角有支座上部钢筋";
        /// <summary>
        /// 阴角有支座下部钢筋
        /// </summary>
        public const string YinJYZZXBGJ = "阴角有支座下部钢筋";
        /// <summary>
        /// 板拉筋布置方式
        /// </summary>
        public const string BLJBZFS = "板拉筋布置方式";
    }
}
