namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class XcConstans
    {
        /// <summary>
        /// 默认计算规则（CalRuleTypeItemsSource 的第一项）
        /// </summary>
        public const string DefaultCalRule = "16系平法规则";
    }
}
