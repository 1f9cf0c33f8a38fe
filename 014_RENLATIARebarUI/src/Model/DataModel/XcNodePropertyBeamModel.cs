namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 节点设置属性——梁
    /// </summary>
    public class XcNodePropertyBeamModel : XcNodeValueChange
    {
        /// <summary>
        /// 框架梁
        /// </summary>
        public XcNodeFramBeam FramBeam
        {
            get;
            set;
        }
        /// <summary>
        /// 非框架梁
        /// </summary>
        public XcNodeNoFramBeam NoFramBeam
        {
            get;
            set;
        }
    }
}
