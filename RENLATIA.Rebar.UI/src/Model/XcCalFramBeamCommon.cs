namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;

    /// <summary>
    /// 框架梁公共钢筋属性
    /// </summary>
    public class XcCalFramBeamCommon {
        /// <summary>
        /// 纵筋搭接接头错开百分率（不考虑架立筋）
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率（不考虑架立筋）")]
        public XcComBoxInfo VbarLapPerNoStUpbar { get; set; }

        /// <summary>
        /// 截面小的框架是否以截面大的框架梁为支座
        /// </summary>
        [DisplayName("截面小的框架是否以截面大的框架梁为支座")]
        public XcComBoxInfo SmBBearBgBOr { get; set; }
    }
}
