/*
 * Holds ring beam settings in three regions: tie bars, node detailing and planted bars. Plain
 * numeric distances and spacings are doubles, formula-style lengths are strings, and choices are
 * XcComBoxInfo.
 */
using Arthas;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// QlljSet and QllcroxjbnLe share their names with the 圈梁 category of XcCalMasonryStr, where
    /// QllcroxjbnLe is a string. The other settings exist only here.
    /// </summary>
    public class XcCalMasonryStrRingBeam
    {
        #region 圈梁拉筋
        [DisplayName("圈梁拉筋配置")]
        public XcPopupBoxInfo QlljSet { get; set; }
        [DisplayName("圈梁L形相交斜加筋弯折长度")]
        public double QllcroxjbnLe { get; set; }
        [DisplayName("圈梁箍筋距构造柱边缘的距离")]
        public double QlscrupdisgzEg { get; set; }
        [DisplayName("圈梁纵筋搭接接头错开百分率")]
        public XcComBoxInfo QlvbarlapPer { get; set; }
        [DisplayName("圈梁箍筋弯钩角度")]
        public XcComBoxInfo QlscruphkAn { get; set; }
        [DisplayName("L形相交时圈梁中部钢筋是否连续通过")]
        public XcComBoxInfo LcroqlmidbarthrOr { get; set; }
        #endregion
        #region 节点构造
        [DisplayName("圈梁侧面纵筋的锚固长度")]
        public string QlsbarlaLe { get; set; }
        [DisplayName("圈梁侧面钢筋遇洞口时弯折长度")]
        public string QlsbarmethobnLe { get; set; }
        [DisplayName("圈梁箍筋根数计算方式")]
        public XcComBoxInfo QlscrupnumS { get; set; }
        /// <summary>
        /// QlneargzcloSpa gives the densified range next to a column, and QlscrupcloSpa below gives
        /// the stirrup spacing within it. Both are doubles with no unit or range enforced here.
        /// </summary>
        [DisplayName("圈梁靠近构造柱的加密范围")]
        public double QlneargzcloSpa { get; set; }
        [DisplayName("圈梁箍筋的加密间距")]
        public double QlscrupcloSpa { get; set; }
        [DisplayName("填充墙圈梁端部连续构造")]
        public XcComBoxInfo InwqlegContinue { get; set; }
        #endregion
        #region 植筋
        [DisplayName("使用预埋件时圈梁端部纵筋弯折长度")]
        public string UsmjqlegvbarbnLe { get; set; }
        /// <summary>
        /// PlantbarlaDeep also appears in XcCalMasonryStr, XcCalMasonryStrColumn and
        /// XcCalMasonryStrLintel. Each class holds its own copy, and nothing here keeps them in
        /// step.
        /// </summary>
        [DisplayName("植筋锚固深度")]
        public string PlantbarlaDeep { get; set; }
        [DisplayName("预留钢筋锚固深度")]
        public string YlbarlaDeep { get; set; }
        #endregion
    }
}
