namespace RENLATIA.Rebar.Core.RaftSlab
{
    /// <summary>
    /// Each value repeats its summary text exactly, so change both together. The values are const
    /// and are compiled into every assembly that reads them, so changing one means rebuilding those
    /// assemblies.
    /// </summary>
    public class XcRaftSlabNodeName
    {
        /// <summary>
        /// 平板式筏型基础顶部高差节点
        /// </summary>
        public const string PBSFXJCDBGC = "平板式筏型基础顶部高差节点";

        /// <summary>
        /// 梁板式筏型基础顶部高差节点
        /// </summary>
        public const string LBSFXJCDBGC = "梁板式筏型基础顶部高差节点";

        /// <summary>
        /// 筏型基础底部高差节点
        /// </summary>
        public const string FXJCDBGC = "筏型基础底部高差节点";

        /// <summary>
        /// 筏型、承台基础遇集水坑节点
        /// </summary>
        public const string FXCTJCYJSK = "筏型、承台基础遇集水坑节点";

        /// <summary>
        /// 筏型基础斜交阳角构造
        /// </summary>
        public const string FXJCXJYANGJGZ = "筏型基础斜交阳角构造";

        /// <summary>
        /// 筏型基础斜交阴角构造
        /// </summary>
        public const string FXJCXJYINJGZ = "筏型基础斜交阴角构造";

        /// <summary>
        /// 筏型基础端部中间层钢筋构造
        /// </summary>
        public const string FXJCDBZJCGJGZ = "筏型基础端部中间层钢筋构造";

        /// <summary>
        /// 筏型基础端部外伸上部钢筋构造
        /// </summary>
        public const string FXJCDBWSSBGJGZ = "筏型基础端部外伸上部钢筋构造";

        /// <summary>
        /// 筏型基础端部外伸下部钢筋构造
        /// </summary>
        public const string FXJCDBWSXBGJGZ = "筏型基础端部外伸下部钢筋构造";

        /// <summary>
        /// 筏型基础端部无外伸上部钢筋遇梁构造
        /// </summary>
        public const string FXJCDBWWSSBGJYLGZ = "筏型基础端部无外伸上部钢筋遇梁构造";

        /// <summary>
        /// 筏型基础端部无外伸下部钢筋遇梁构造
        /// </summary>
        public const string FXJCDBWWSXBGJYLGZ = "筏型基础端部无外伸下部钢筋遇梁构造";

        /// <summary>
        /// 筏型基础端部无外伸上部钢筋遇墙构造
        /// </summary>
        public const string FXJCDBWWSSBGJYQGZ = "筏型基础端部无外伸上部钢筋遇墙构造";

        /// <summary>
        /// 筏型基础端部无外伸下部钢筋遇墙构造
        /// </summary>
        public const string FXJCDBWWSXBGJYQGZ = "筏型基础端部无外伸下部钢筋遇墙构造";

        /// <summary>
        /// 筏型基础钢筋遇承台、独基、承台梁、基础连续梁、条基构造
        /// </summary>
        public const string FXJCGJYGZJD = "筏型基础钢筋遇承台、独基、承台梁、基础连续梁、条基构造";

        /// <summary>
        /// 筏型基础钢筋遇柱墩构造
        /// </summary>
        public const string FXJCGJYZDGZ = "筏型基础钢筋遇柱墩构造";

        /// <summary>
        /// 筏型基础钢筋锚入相邻筏板构造
        /// </summary>
        public const string FXJCGJMRXLFB = "筏型基础钢筋锚入相邻筏板构造";

        /// <summary>
        /// 筏板拉筋配置方式
        /// </summary>
        public const string FBLJPZFS = "筏板拉筋配置方式";

        /// <summary>
        /// 筏板马凳筋配置方式
        /// </summary>
        public const string FBMDJPZFS = "筏板马凳筋配置方式";
    }
}
