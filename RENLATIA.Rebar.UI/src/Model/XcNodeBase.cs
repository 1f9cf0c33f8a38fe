/*
 * Loads the raft foundation node settings into nineteen XcNodeItems properties. Each property
 * holds the candidate drawings for one node, such as top and bottom elevation differences, sump
 * pits, oblique corners, slab ends and bar anchorage. SetValue assigns each property by passing
 * Init the same text that its DisplayName shows, so the label, the lookup key and NodeEditName are
 * one string. Until SetValue runs, every property is null.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeBase : XcNodeValueChange
    {
        /// <summary>
        /// 平板式筏形基础顶部高差节点
        /// </summary>
        [DisplayName("平板式筏形基础顶部高差节点")]
        public XcNodeItems FfjtophighdifNd { get; set; }

        /// <summary>
        /// 承台底筋锚入防水底板构造
        /// </summary>
        [DisplayName("承台底筋锚入防水底板构造")]
        public XcNodeItems CtdbarlawpfGz { get; set; }

        /// <summary>
        /// 梁板式筏形基础顶部高差节点
        /// </summary>
        [DisplayName("梁板式筏形基础顶部高差节点")]
        public XcNodeItems BfjtophighdifNd { get; set; }

        /// <summary>
        /// 筏形、承台基础遇集水坑节点
        /// </summary>
        [DisplayName("筏形、承台基础遇集水坑节点")]
        public XcNodeItems FjctmetwhoNd { get; set; }

        /// <summary>
        /// 筏形基础底部高差节点
        /// </summary>
        [DisplayName("筏形基础底部高差节点")]
        public XcNodeItems FjdwhighdifNd { get; set; }

        /// <summary>
        /// 筏形基础斜交阳角构造
        /// </summary>
        [DisplayName("筏形基础斜交阳角构造")]
        public XcNodeItems FjxjyaGz { get; set; }

        /// <summary>
        /// 筏形基础斜交阴角构造
        /// </summary>
        [DisplayName("筏形基础斜交阴角构造")]
        public XcNodeItems FjxjyiGz { get; set; }

        /// <summary>
        /// 筏形基础端部中间层钢筋构造
        /// </summary>
        [DisplayName("筏形基础端部中间层钢筋构造")]
        public XcNodeItems FjendmidbarGz { get; set; }

        /// <summary>
        /// 筏形基础端部外伸上部钢筋构造
        /// </summary>
        [DisplayName("筏形基础端部外伸上部钢筋构造")]
        public XcNodeItems FjendoutupbarGz { get; set; }

        /// <summary>
        /// 筏形基础端部外伸下部钢筋构造
        /// </summary>
        [DisplayName("筏形基础端部外伸下部钢筋构造")]
        public XcNodeItems FjendoutdwbarGz { get; set; }

        /// <summary>
        /// 筏形基础端部无外伸上部钢筋遇梁构造
        /// </summary>
        [DisplayName("筏形基础端部无外伸上部钢筋遇梁构造")]
        public XcNodeItems FjendupbarmetbGz { get; set; }

        /// <summary>
        /// 筏形基础端部无外伸下部钢筋遇梁构造
        /// </summary>
        [DisplayName("筏形基础端部无外伸下部钢筋遇梁构造")]
        public XcNodeItems FjenddwbarmetbGz { get; set; }

        /// <summary>
        /// 筏形基础钢筋遇承台、独基、承台梁、基础联系梁、条基构造
        /// </summary>
        [DisplayName("筏形基础钢筋遇承台、独基、承台梁、基础联系梁、条基构造")]
        public XcNodeItems FjbarmetctdjctllxltjGz { get; set; }

        /// <summary>
        /// 筏形基础钢筋遇柱墩构造
        /// </summary>
        [DisplayName("筏形基础钢筋遇柱墩构造")]
        public XcNodeItems FjbarmetzdGz { get; set; }

        /// <summary>
        /// 筏形基础钢筋锚入相邻筏板构造
        /// </summary>
        [DisplayName("筏形基础钢筋锚入相邻筏板构造")]
        public XcNodeItems FjbarlaffGz { get; set; }

        /// <summary>
        /// 筏板拉筋配置方式
        /// </summary>
        [DisplayName("筏板拉筋配置方式")]
        public XcNodeItems FfljsetMth { get; set; }

        /// <summary>
        /// 筏板马凳筋配置方式
        /// </summary>
        [DisplayName("筏板马凳筋配置方式")]
        public XcNodeItems FfmdjsetMth { get; set; }

        /// <summary>
        /// 筏形基础端部无外伸上部钢筋遇墙构造
        /// </summary>
        [DisplayName("筏形基础端部无外伸上部钢筋遇墙构造")]
        public XcNodeItems Fxjcdbwwssbgjyqgz { get; set; }

        /// <summary>
        /// 筏形基础端部无外伸下部钢筋遇墙构造
        /// </summary>
        [DisplayName("筏形基础端部无外伸下部钢筋遇墙构造")]
        public XcNodeItems Fxjcdbwssxbgjyqgz { get; set; }

        /// <summary>
        /// Replaces every property with a freshly loaded XcNodeItems; a second call discards the
        /// earlier objects and anything set on them.
        /// </summary>
        public void SetValue()
        {
            // Each key must equal the property's DisplayName text; editing one without the other
            // splits the label from the data it loads.
            FfjtophighdifNd = Init("平板式筏形基础顶部高差节点");

            CtdbarlawpfGz = Init("承台底筋锚入防水底板构造");
            BfjtophighdifNd = Init("梁板式筏形基础顶部高差节点");
            FjctmetwhoNd = Init("筏形、承台基础遇集水坑节点");
            FjdwhighdifNd = Init("筏形基础底部高差节点");
            FjxjyaGz = Init("筏形基础斜交阳角构造");
            FjxjyiGz = Init("筏形基础斜交阴角构造");
            FjendmidbarGz = Init("筏形基础端部中间层钢筋构造");
            FjendoutupbarGz = Init("筏形基础端部外伸上部钢筋构造");
            FjendoutdwbarGz = Init("筏形基础端部外伸下部钢筋构造");
            FjendupbarmetbGz = Init("筏形基础端部无外伸上部钢筋遇梁构造");
            FjenddwbarmetbGz = Init("筏形基础端部无外伸下部钢筋遇梁构造");
            FjbarmetctdjctllxltjGz = Init("筏形基础钢筋遇承台、独基、承台梁、基础联系梁、条基构造");
            FjbarmetzdGz = Init("筏形基础钢筋遇柱墩构造");
            FjbarlaffGz = Init("筏形基础钢筋锚入相邻筏板构造");
            // The raft's tie bar and support bar layouts are loaded through the same node lookup
            // as the structural details.
            FfljsetMth = Init("筏板拉筋配置方式");
            FfmdjsetMth = Init("筏板马凳筋配置方式");
            Fxjcdbwwssbgjyqgz = Init("筏形基础端部无外伸上部钢筋遇墙构造");
            Fxjcdbwssxbgjyqgz = Init("筏形基础端部无外伸下部钢筋遇墙构造");
        }

        /// <summary>
        /// Uses the node name both as the lookup key and as NodeEditName, so the returned slot can
        /// be matched back to its setting.
        /// </summary>
        private XcNodeItems Init(string nodeName)
        {
            // The lookup must return a list: null would fail at data.Count, while an empty list
            // yields a slot with no drawings.
            var data = Common.Get筏形基础基础节点设置(nodeName);

            // Walks the list by index because each element's Bitmap is overwritten in place, and
            // data itself becomes NodeInfos.
            for (int i = 0; i < data.Count; i++)
            {
                // The stored bytes go through GetImageBytes and are replaced by its result, so the
                // slot keeps the converted form rather than what the lookup supplied.
                data[i].Bitmap = Common.GetImageBytes(data[i].Bitmap);
            }

            // A new item is built on each call, so state inherited from XcNodeSetItemInfo starts
            // from the parameterless constructor rather than from an earlier load.
            return new XcNodeItems { NodeEditName = nodeName, NodeInfos = data };
        }
    }
}
