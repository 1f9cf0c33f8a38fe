namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 节点的日志
    /// </summary>
    public class XcNodeLogInfo
    {
        /// <summary>
        /// 写日志
        /// </summary>
        public XcNodeLogger Logger { get; } = new XcNodeLogger();
    }
}
