/*
 * Loads the foundation main beam and pile-cap beam node settings into seven XcNodeItems slots.
 * SetValue assigns each property by passing Init the name shown in its DisplayName. Init reads the
 * drawing list for that name from the foundation beam lookup, runs each item's Bitmap through
 * Common.GetImageBytes and wraps the list and the name together. The properties stay null until
 * SetValue is called.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeBaseBeam
    {
        /// <summary>
        /// 基础主梁、承台梁端部外伸构造
        /// </summary>
        [DisplayName("基础主梁、承台梁端部外伸构造")]
        public XcNodeItems BaklctlendoutGz { get; set; }

        /// <summary>
        /// 基础主梁、承台梁端部无外伸构造
        /// </summary>
        [DisplayName("基础主梁、承台梁端部无外伸构造")]
        public XcNodeItems BactlendGz { get; set; }

        /// <summary>
        /// 基础主梁、承台梁顶有高差构造
        /// </summary>
        [DisplayName("基础主梁、承台梁顶有高差构造")]
        public XcNodeItems BaklctlhvhighdifGz { get; set; }

        /// <summary>
        /// 基础主梁、承台梁底有高差构造
        /// </summary>
        [DisplayName("基础主梁、承台梁底有高差构造")]
        public XcNodeItems BaklctldwhighdifGz { get; set; }

        /// <summary>
        /// 梁支座两侧梁宽不同或错开布置时
        /// </summary>
        [DisplayName("梁支座两侧梁宽不同或错开布置时")]
        public XcNodeItems BaklctlbearszorbardifGz { get; set; }

        /// <summary>
        /// 跨内上部变截面节点
        /// </summary>
        [DisplayName("跨内上部变截面节点")]
        public XcNodeItems AcrupszdifNd { get; set; }

        /// <summary>
        /// 跨内下部变截面节点
        /// </summary>
        [DisplayName("跨内下部变截面节点")]
        public XcNodeItems AcrdwszdifNd { get; set; }

        /// <summary>
        /// Rebuilds all seven slots on every call, discarding the earlier ones.
        /// </summary>
        public void SetValue()
        {
            BaklctlendoutGz = Init("基础主梁、承台梁端部外伸构造");
            BactlendGz = Init("基础主梁、承台梁端部无外伸构造");
            BaklctlhvhighdifGz = Init("基础主梁、承台梁顶有高差构造");
            BaklctldwhighdifGz = Init("基础主梁、承台梁底有高差构造");
            BaklctlbearszorbardifGz = Init("梁支座两侧梁宽不同或错开布置时");
            // These two span section-change names also appear in the secondary beam settings, but
            // here they are read through the main beam lookup.
            AcrupszdifNd = Init("跨内上部变截面节点");
            AcrdwszdifNd = Init("跨内下部变截面节点");
        }

        private XcNodeItems Init(string nodeName)
        {
            var data = Common.Get基础梁基础节点设置(nodeName);

            for (int i = 0; i < data.Count; i++)
            {
                // Bitmap is overwritten in place, so the list kept as NodeInfos holds the
                // converted images.
                data[i].Bitmap = Common.GetImageBytes(data[i].Bitmap);
            }

            return new XcNodeItems { NodeEditName = nodeName, NodeInfos = data };
        }
    }
}
