/*
 * Plain holder for masonry reinforcement settings, covering through-length bar cover, anchorage,
 * end distance and end bend, plus the count method and the planted-bar depth. Only display names
 * are set; there are no grid categories or ordering.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalMasonryStrAddBar
    {
        #region 通长加筋

        [DisplayName("砌体加筋保护层")]
        public double MaaddbarC { get; set; }

        [DisplayName("砌体加筋锚固长度")]
        public double MaaddbarlaLe{ get; set; }

        /// <summary>
        /// String rather than double, so it can hold text beyond a single number.
        /// </summary>
        [DisplayName("砌体加筋两端的起始距离")]
        public string MaaddbarendstDis{ get; set; }

        [DisplayName("端部是否带弯折")]
        public XcComBoxInfo EndbnOr{ get; set; }

        [DisplayName("端部弯折长度")]
        public double EndbnLe{ get; set; }

        [DisplayName("通长加筋遇构造柱是否贯通")]
        public XcComBoxInfo LpaddbarmetgzthrOr{ get; set; }
        #endregion

        #region 坑台加筋

        [DisplayName("砌体加筋根数计算方式")]
        public XcComBoxInfo MaaddbarnumS{ get; set; }
        [DisplayName("砌体加筋采用植筋时，植筋锚固深度")]
        public string MaaddusplantbarlaDeep{ get; set; }

        #endregion
    }
}
