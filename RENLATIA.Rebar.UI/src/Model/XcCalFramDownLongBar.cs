namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;

    /// <summary>
    /// 框架梁下部纵筋属性
    /// </summary>
    public class XcCalFramDownLongBar {
        /// <summary>
        /// 不伸入支座的下部钢筋距支座边的距离
        /// </summary>
        [DisplayName("不伸入支座的下部钢筋距支座边的距离")]
        public string NoInAcDbar { get; set; }

        /// <summary>
        /// 下部原位标注钢筋做法
        /// </summary>
        [DisplayName("下部原位标注钢筋做法")]
        public XcComBoxInfo DseatbarMth { get; set; }

        /// <summary>
        /// 下部通长筋遇支座做法
        /// </summary>
        [DisplayName("下部通长筋遇支座做法")]
        public XcComBoxInfo DlpinbearMth { get; set; }


    }


}
