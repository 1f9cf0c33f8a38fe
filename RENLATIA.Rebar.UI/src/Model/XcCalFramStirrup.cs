namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;

    /// <summary>
    /// 框架梁箍筋属性
    /// </summary>
    public class XcCalFramStirrup {
        /// <summary>
        /// 次梁两侧共增加箍筋数量
        /// </summary>
        [DisplayName("次梁两侧共增加箍筋数量")]
        public string LtwosaddscrupNum { get; set; }

        /// <summary>
        /// 起始箍筋距支座边的距离
        /// </summary>
        [DisplayName("起始箍筋距支座边的距离")]
        public string SrscrupdisBear { get; set; }

        /// <summary>
        /// 框架梁箍筋加密长度
        /// </summary>
        [DisplayName("框架梁箍筋加密长度")]
        public XcPopupBoxInfo KlscrupcloLe { get; set; }

        /// <summary>
        /// 框支梁箍筋加密长度
        /// </summary>
        [DisplayName("框支梁箍筋加密长度")]
        public string KzlscrupcloLe { get; set; }

        /// <summary>
        /// 框架梁箍筋、拉筋根数计算方法
        /// </summary>
        [DisplayName("框架梁箍筋、拉筋根数计算方法")]
        public XcComBoxInfo KlscrupljnumS { get; set; }

        /// <summary>
        /// 箍筋弯钩角度
        /// </summary>

        [DisplayName("箍筋弯钩角度")]
        public XcComBoxInfo ScruphkAn { get; set; }

        /// <summary>
        /// 拉筋配置
        /// </summary>
        [DisplayName("拉筋配置")]
        public XcPopupBoxInfo LjSet { get; set; }



    }


}
