/*
 * Loads the foundation secondary beam node settings: SetValue fills seven XcNodeItems properties,
 * each by calling Init with the exact text of the property's DisplayName. Init asks the secondary
 * beam lookup for that name's drawing list, replaces each item's Bitmap with the result of
 * Common.GetImageBytes and returns the list wrapped with its name. The properties remain null
 * until SetValue runs.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeBaseNextBeam
    {
        /// <summary>
        /// 基础次梁端部外伸构造
        /// </summary>
        [DisplayName("基础次梁端部外伸构造")]
        public XcNodeItems BalendoutGz { get; set; }

        /// <summary>
        /// 基础次梁端部无外伸构造
        /// </summary>
        [DisplayName("基础次梁端部无外伸构造")]
        public XcNodeItems BalendGz { get; set; }

        /// <summary>
        /// 基础次梁顶有高差构造
        /// </summary>
        [DisplayName("基础次梁顶有高差构造")]
        public XcNodeItems BaltophighdifGz { get; set; }

        /// <summary>
        /// 基础次梁底有高差构造
        /// </summary>
        [DisplayName("基础次梁底有高差构造")]
        public XcNodeItems BaldwhighdifGz { get; set; }

        /// <summary>
        /// 基础次梁支座两端宽度不同或错开布置时
        /// </summary>
        [DisplayName("基础次梁支座两端宽度不同或错开布置时")]
        public XcNodeItems BalbearszorbardifGz { get; set; }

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

        private XcNodeItems _BaldwhighdifGz;

        /// <summary>
        /// Each call replaces all seven properties with newly built objects.
        /// </summary>
        public void SetValue()
        {
            BalendoutGz = Init("基础次梁端部外伸构造");
            BalendGz = Init("基础次梁端部无外伸构造");
            BaltophighdifGz = Init("基础次梁顶有高差构造");
            BaldwhighdifGz = Init("基础次梁底有高差构造");
            BalbearszorbardifGz = Init("基础次梁支座两端宽度不同或错开布置时");
            // These names match the main beam's span section-change nodes but are resolved here by
            // the secondary beam lookup, so the two classes can hold different drawings for them.
            AcrupszdifNd = Init("跨内上部变截面节点");
            AcrdwszdifNd = Init("跨内下部变截面节点");
        }

        private XcNodeItems Init(string nodeName)
        {
            var data = Common.Get基础次梁节点设置(nodeName);

            for (int i = 0; i < data.Count; i++)
            {
                data[i].Bitmap = Common.GetImageBytes(data[i].Bitmap);
            }

            return new XcNodeItems { NodeEditName = nodeName, NodeInfos = data };
        }
    }
}
