/*
 * Holds the inputs for a frame beam's upper non-continuous bars: their lap length with erection
 * bars, how far each of three rows extends into the span, and the L value used when left and right
 * spans differ. DisplayName attributes supply the Chinese captions for each setting.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The four lengths are plain strings with no numeric check here, while the unequal-span L
    /// value is an XcComBoxInfo choice rather than free text.
    /// </summary>
    public class XcCalFramUpLongBar
    {
        /// <summary>
        /// 上部非通长筋与架立筋的搭接长度
        /// </summary>
        [DisplayName("上部非通长筋与架立筋的搭接长度")]
        public string UpLpbarUpbarLapLe { get; set; }

        /// <summary>
        /// 上部第一排非通长筋伸入跨内的长度
        /// </summary>
        [DisplayName("上部第一排非通长筋伸入跨内的长度")]
        public string UpfrLpInAcLe { get; set; }

        /// <summary>
        /// 上部第二排非通长筋伸入跨内长度
        /// </summary>
        [DisplayName("上部第二排非通长筋伸入跨内长度")]
        public string UpseLpInAcLe { get; set; }

        /// <summary>
        /// 上部第三排非通长筋伸入跨内长度
        /// </summary>
        [DisplayName("上部第三排非通长筋伸入跨内长度")]
        public string UpthLpInAcLe { get; set; }

        /// <summary>
        /// 当左右跨不等时，伸入小跨内负筋的L取值
        /// </summary>
        [DisplayName("当左右跨不等时，伸入小跨内负筋的L取值")]
        public XcComBoxInfo NoEqAcInSmAcUpbarL { get; set; }
    }
}
