namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 节点参数值：参数代码及其取值
    /// </summary>
    public class XcNodeValueSet
    {
        /// <summary>
        /// 参数代码
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 取值
        /// </summary>
        public string Set { get; set; }
    }
}
