/*
 * Holds the masonry structure node settings: ring beam straight, T and corner joints, plus
 * constructional column anchorage, section change, starter bar and top-floor cases. SetValue fills
 * all nine XcNodeItems properties, each through Init called with the exact text of the property's
 * DisplayName. The properties are null before that call.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public partial class XcNodeMasonryStr : DataModel.XcNodeValueChange
    {
        /// <summary>
        /// 圈梁一字节点
        /// </summary>
        [DisplayName("圈梁一字节点")]
        public XcNodeItems QlYNd { get; set; }

        /// <summary>
        /// 圈梁丁字节点
        /// </summary>
        [DisplayName("圈梁丁字节点")]
        public XcNodeItems QlTNd { get; set; }

        /// <summary>
        /// 圈梁拐角节点
        /// </summary>
        [DisplayName("圈梁拐角节点")]
        public XcNodeItems QlgjNd { get; set; }

        /// <summary>
        /// 填充墙构造柱预留钢筋锚固点
        /// </summary>
        [DisplayName("填充墙构造柱预留钢筋锚固点")]
        public XcNodeItems WgzrsbarLa { get; set; }

        /// <summary>
        /// 构造柱变截面无节点构造
        /// </summary>
        [DisplayName("构造柱变截面无节点构造")]
        public XcNodeItems GzszdifnondGz { get; set; }

        /// <summary>
        /// 构造柱变截面节点
        /// </summary>
        [DisplayName("构造柱变截面节点")]
        public XcNodeItems GzszdifNd { get; set; }

        /// <summary>
        /// 构造柱遇混凝土基础插筋
        /// </summary>
        [DisplayName("构造柱遇混凝土基础插筋")]
        public XcNodeItems GzmetconbaiStbar { get; set; }

        /// <summary>
        /// 构造柱遇非混凝土基础插筋
        /// </summary>
        [DisplayName("构造柱遇非混凝土基础插筋")]
        public XcNodeItems GzmetnoconbaiStbar { get; set; }

        /// <summary>
        /// 构造柱顶层锚固
        /// </summary>
        [DisplayName("构造柱顶层锚固")]
        public XcNodeItems GztopfLa { get; set; }

        /// <summary>
        /// Each call replaces all nine slots with new results.
        /// </summary>
        public void SetValue()
        {
            // The ring beam joints come first: straight, T and corner.
            QlYNd = Init("圈梁一字节点");
            QlTNd = Init("圈梁丁字节点");
            QlgjNd = Init("圈梁拐角节点");
            WgzrsbarLa = Init("填充墙构造柱预留钢筋锚固点");
            GzszdifnondGz = Init("构造柱变截面无节点构造");
            GzszdifNd = Init("构造柱变截面节点");
            // Starter bars into concrete and into non-concrete foundations are separate keys with
            // separate slots.
            GzmetconbaiStbar = Init("构造柱遇混凝土基础插筋");
            GzmetnoconbaiStbar = Init("构造柱遇非混凝土基础插筋");
            GztopfLa = Init("构造柱顶层锚固");
        }
    }
}
