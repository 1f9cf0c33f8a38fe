namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;

    /// <summary>
    /// 框架梁悬挑钢筋属性
    /// </summary>
    public class XcCalFramOverHang {
        /// <summary>
        /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
        /// </summary>
        [DisplayName("悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度")]
        public XcComBoxInfo XlufrvbarinendacbnLe { get; set; }

        /// <summary>
        /// 悬挑跨上部第二排钢筋伸入跨内的长度
        /// </summary>
        [DisplayName("悬挑跨上部第二排钢筋伸入跨内的长度")]
        public string XlusevbarinacLe { get; set; }

        /// <summary>
        /// 悬挑跨下部钢筋锚入支座的长度
        /// </summary>
        [DisplayName("悬挑跨下部钢筋锚入支座的长度")]
        public XcPopupBoxInfo XldbarinbearLe { get; set; }

        /// <summary>
        /// 悬挑端第二排钢筋按弯起钢筋计算
        /// </summary>
        [DisplayName("悬挑端第二排钢筋按弯起钢筋计算")]
        public XcComBoxInfo XlsebarascurbarS { get; set; }
    }


}
