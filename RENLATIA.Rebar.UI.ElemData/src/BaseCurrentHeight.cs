namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    ///     柱根部的钢筋高度
    /// </summary>
    public class BaseCurrentHeight
    {
        /// <summary>
        ///     底柱根的钢筋高度
        /// </summary>
        public double colbottomroot { get; set; }
    }
}
