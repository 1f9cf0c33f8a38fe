namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;

    /// <summary>
    /// 框架梁侧面钢筋属性
    /// </summary>
    public class XcCalFramSideBar {
        /// <summary>
        /// 侧面构造筋的锚固长度
        /// </summary>
        [DisplayName("侧面构造筋的锚固长度")]
        public string SbarlaLe { get; set; }

        /// <summary>
        /// 侧面构造筋的搭接长度
        /// </summary>
        [DisplayName("侧面构造筋的搭接长度")]
        public string Sbarlaple { get; set; }

        /// <summary>
        /// 梁侧面原位标注筋做法
        /// </summary>
        [DisplayName("梁侧面原位标注筋做法")]
        public XcComBoxInfo BsseatbarMth { get; set; }

        /// <summary>
        /// 吊筋锚固长度
        /// </summary>
        [DisplayName("吊筋锚固长度")]
        public string DbarlaLe { get; set; }

        /// <summary>
        /// 吊筋弯折角度
        /// </summary>
        [DisplayName("吊筋弯折角度")]
        public XcPopupBoxInfo DbarbnAn { get; set; }
    }


}
