namespace RENLATIA.Common
{
    /// <summary>
    /// 调试与异常日志
    /// </summary>
    public static class XcDebug
    {
        /// <summary>
        /// 写入调试信息
        /// </summary>
        public static void Debug(string message)
        {
            Log4NetHelper.LogInfo(message);
        }
    }
}
