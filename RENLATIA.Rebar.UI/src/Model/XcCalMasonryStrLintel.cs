/*
 * Holds lintel settings split into basic parameters (stirrup count method, side-bar distance rule,
 * hook angle) and node detailing. Distances and anchorage depths are strings except the double
 * stirrup-to-column distance.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalMasonryStrLintel
    {
        #region 基本参数
        [DisplayName("过梁箍筋根数计算方式")]
        public XcComBoxInfo GlscrupnumS { get; set; }
        /// <summary>
        /// A string, so the range this rule checks against is written in as text.
        /// </summary>
        [DisplayName("过梁纵筋与侧面钢筋的距离在数值范围内不计算侧面钢筋")]
        public string GlvbarsbardisspanojsSbar { get; set; }
        [DisplayName("过梁箍筋-拉筋弯钩角度")]
        public XcComBoxInfo GlscrupljhkAn { get; set; }
        #endregion
        #region 节点构造
        [DisplayName("过梁箍筋距构造柱边缘的距离")]
        public double GlscrupdisgzEg { get; set; }
        [DisplayName("填充墙过梁端部连接构造")]
        public XcComBoxInfo InwglendLink { get; set; }
        [DisplayName("使用预埋件时圈梁端部纵筋弯折长度")]
        public string UsmjqlendvbarbnLe { get; set; }
        [DisplayName("植筋锚固深度")]
        public string PlantbarlaDeep { get; set; }
        [DisplayName("预留钢筋锚固深度")]
        public string YlbarlaDeep { get; set; }
        #endregion
    }
}
