/*
 * Builds readable exception text and passes text on to Log4NetHelper.LogError.
 */
using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// 异常信息与日志
    /// </summary>
    public static class XcLogEx
    {
        /// <summary>
        /// 异常的类型、消息与堆栈，含内部异常
        /// </summary>
        public static string GetExceptionInfo(this Exception e)
        {
            // Each level gives the type name, message and stack trace, and inner exceptions are
            // appended recursively, so a chain of three exceptions yields three blocks, outermost
            // first.
            string info = $"{e.GetType().FullName}: {e.Message}{Environment.NewLine}{e.StackTrace}";
            return e.InnerException == null ? info : info + Environment.NewLine + e.InnerException.GetExceptionInfo();
        }

        /// <summary>
        /// 写入日志的异常信息
        /// </summary>
        public static string GetLogInfo(this Exception e)
        {
            return e.GetExceptionInfo();
        }

        /// <summary>
        /// 将文字写入日志
        /// </summary>
        public static void WriteLog(this string message)
        {
            Log4NetHelper.LogError(message);
        }
    }
}
