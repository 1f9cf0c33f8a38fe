/*
 * Holds foundation calculation settings as plain property bags with no behaviour. There is one
 * shared group with the longitudinal lap-joint stagger percentage, one group for isolated footings
 * and one for strip footings. Each property carries a Chinese DisplayName for display. Settings
 * picked from a list are typed XcComBoxInfo, while free-entry values and thresholds are plain
 * strings.
 */
using System.ComponentModel;
namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalBaseCommon
    {
        #region 公共设置项

        [DisplayName("纵筋搭接接头错开百分率")]
        public XcComBoxInfo VbarlapPer { get; set; }

 
        #endregion
    }

    public class XcCalBaseOwn
    {
        #region 独立基础


        [DisplayName("独立基础边缘第一根钢筋距基础边的距离")]
        public XcComBoxInfo Dljcbydyggjjjcbdjl { get; set; }

        /// <summary>
        /// Threshold for the next setting: when the footing side length is at or above this value,
        /// the bar-length choice in Dxjckddysdzsslgjcdw applies. It is kept as unparsed text.
        /// </summary>
        [DisplayName("独立受力筋长度计算设定值")]
        public string Dlsljcdjssdz { get; set; }

        [DisplayName("独立基础边长≥设定值时，受力钢筋长度为")]
        public XcComBoxInfo Dxjckddysdzsslgjcdw { get; set; }
        [DisplayName("独立基础钢筋根数计算方式")]
        public XcComBoxInfo Dljcgjgsjsfs { get; set; }
        [DisplayName("独立基础下部钢筋弯折长度")]
        public string Dljcxbgjwzcd { get; set; }
        [DisplayName("独立基础上部钢筋弯折长度")]
        public string Dljcsbgjwzcd { get; set; }

        [DisplayName("独基钢筋按平均长度计算")]
        public XcComBoxInfo Djgjapjcdjs { get; set; }

        [DisplayName("独基与基础梁平行重叠部位是否布置独基钢筋")]
        public XcComBoxInfo Djyjclpxcdbwsfbzdjgj { get; set; }

        [DisplayName("杯口短柱在基础锚固区内的箍筋数量")]
        public string Bkdzzjcmgqndgjsl { get; set; }

        #endregion
    }
    /// <summary>
    /// Mirrors the isolated-footing group, adding settings for where strip footings meet, overlap
    /// foundation beams or join in an L shape.
    /// </summary>
    public class XcCalBaseStrip
    {
        #region 条形基础

        [DisplayName("条形基础边缘第一根钢筋距基础边的距离")]
        public XcComBoxInfo SpbaegfrbardisbaEg { get; set; }

        /// <summary>
        /// Width threshold paired with Txjckddysdzsslgjcdw: at or above it, that bar-length choice
        /// applies to strip footing bars.
        /// </summary>
        [DisplayName("条形基础受力筋长度计算设定值")]
        public string Txjcsljcdjssdz { get; set; }

        [DisplayName("条形基础宽度≥设定值时，受力钢筋长度为")]
        public XcComBoxInfo Txjckddysdzsslgjcdw { get; set; }

        [DisplayName("相同类别条形基础相交时、受力钢筋的布置范围")]
        public XcComBoxInfo Xtlbtxjcxjsslgjdbzfw { get; set; }

        [DisplayName("非贯通条基分布筋伸入贯通条基内的长度")]
        public string Fgttjfbjsrgttjndcd { get; set; }

        [DisplayName("非贯通条基受力筋伸入贯通条基内的长度")]
        public string Fgttjsljsrgttjndcd { get; set; }

        [DisplayName("条基与基础梁平行重叠部位是否布置条基分布钢筋")]
        public XcComBoxInfo Tjyjclpxcdbwsfbztjfbgj { get; set; }

        [DisplayName("L形相交时条基分布钢筋均不贯通")]
        public XcComBoxInfo Lxxjstjfbgjjbgt { get; set; }

        [DisplayName("条形基础受力筋、分布筋根数计算方式")]
        public XcComBoxInfo Txjcsljfbjgsjsfs { get; set; }

        [DisplayName("条形基础无交接底板端部构造")]
        public XcComBoxInfo Txjcwjjbbdbgz { get; set; }

        #endregion
    }



}
