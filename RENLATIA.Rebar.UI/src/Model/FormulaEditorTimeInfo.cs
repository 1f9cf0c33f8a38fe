namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 公式编辑时间信息
    /// </summary>
    public class FormulaEditorTimeInfo
    {
        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
