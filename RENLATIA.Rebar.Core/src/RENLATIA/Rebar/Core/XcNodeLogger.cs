/*
 * Forwards node log messages to the program's shared log at info level.
 */
using RENLATIA.Common;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 节点日志的写入（写到程序日志）
    /// </summary>
    public class XcNodeLogger
    {
        /// <summary>
        /// 写一条信息
        /// </summary>
        public void Information(string message)
        {
            // The logger holds no state, so every instance writes to the same log.
            Log4NetHelper.LogInfo(message);
        }
    }
}
