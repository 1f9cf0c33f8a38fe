namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 计算设置属性——梁
    /// </summary>
    public class XcCalPropertyBeamModel : XcCalValueChange
    {
        /// <summary>
        /// 框架梁
        /// </summary>
        public XcCalFramBeam FramBeam
        {
            get;
            set;
        }
        /// <summary>
        /// 非框架梁
        /// </summary>
        public XcCalNoFramBeam NoFramBeam
        {
            get;
            set;
        }
    }
}
