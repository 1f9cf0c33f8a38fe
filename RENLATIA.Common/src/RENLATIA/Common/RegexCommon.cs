namespace RENLATIA.Common
{
    /// <summary>
    /// 钢筋文字的正则表达式
    /// </summary>
    public static class RegexCommon
    {
        /// <summary>
        /// 分布筋：钢筋等级、直径@间距，如 Φ8@200、C10@150
        /// </summary>
        public const string OtherRebar = @"^[A-EΦφФфɸ∅]\d{1,2}@\d{2,4}$";

        /// <summary>
        /// 拉结筋：钢筋等级、直径@@横向间距*竖向间距，如 Φ6@@600*600
        /// </summary>
        public const string PullRebar = @"^[A-EΦφФфɸ∅]\d{1,2}@@\d{2,4}\*\d{2,4}$";
    }
}
