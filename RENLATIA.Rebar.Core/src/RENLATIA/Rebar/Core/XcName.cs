namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 节点的公用文字
    /// </summary>
    public static class XcName
    {
        /// <summary>
        /// 节点的默认空构造函数不供外部调用
        /// </summary>
        public const string ApplicationExceptionMessage = "节点须用带节点信息的构造函数创建";
    }
}
