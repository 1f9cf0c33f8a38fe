using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// This mirrors the 构造柱 settings of XcCalMasonryStr, but choices are XcComBoxInfo instead of
    /// strings and GzfrscrupdisfU is double instead of string. Copying values between the two needs a
    /// conversion for each property.
    /// </summary>
    public class XcCalMasonryStrColumn
    {
        
        [DisplayName("构造柱纵筋露出长度")]
        public XcPopupBoxInfo GzvbaroutLe { get; set; }
        [DisplayName("基础锚固区内的构造柱箍筋数量")]
        public int InbalagzscrupNum { get; set; }
        [DisplayName("构造柱箍筋加密长度")]
        public XcPopupBoxInfo GzscrupcloLe { get; set; }
        [DisplayName("构造柱箍筋弯钩角度")]
        public XcComBoxInfo GzscruphkAn { get; set; }
        [DisplayName("构造柱第一个箍筋距楼板面的距离")]
        public double GzfrscrupdisfU { get; set; }
        [DisplayName("构造柱纵筋搭接接头错开百分率")]
        public XcComBoxInfo GzvbarlapPer { get; set; }
        [DisplayName("是否属于砖混结构")]
        public XcComBoxInfo IfbrickStructure { get; set; }
        [DisplayName("构造柱遇圈梁时箍筋是否加密")]
        public XcComBoxInfo GzmetqlscrupcloOr { get; set; }
        /// <summary>
        /// This and CirscrupcroOr have no counterpart in XcCalMasonryStr.
        /// </summary>
        [DisplayName("构造柱遇非圈梁是否贯通")]
        public XcComBoxInfo GzmetfqlthrOr { get; set; }
        [DisplayName("圆形箍筋是否连续通过")]
        public XcComBoxInfo CirscrupcroOr { get; set; }
        [DisplayName("构造柱箍筋根数计算公式")]
        public XcComBoxInfo GzscrupnumS { get; set; }
        [DisplayName("使用预埋件时构造柱端部纵筋弯折长度")]
        public string UsmjgzegvbarbnLe { get; set; }
        [DisplayName("植筋锚固深度")]
        public string PlantbarlaDeep { get; set; }
    }
}
