namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 公式编辑可选值：名称及其在公式中的代码
    /// </summary>
    public class FormulaEditValue
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string Value { get; set; }
    }
}
