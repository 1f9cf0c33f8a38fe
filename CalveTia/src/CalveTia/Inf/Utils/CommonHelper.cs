/*
 * Writes tagged messages to the trace listeners and reads the AppKey setting from the program's
 * configuration. GetResult builds its title as "class_method" and passes it to LogMessage, then
 * returns the message, so a caller can log and return in one expression.
 */
using System.Configuration;
using System.Diagnostics;

namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// 公共方法：程序标识、日志
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 记下某类某方法的结果消息并返回该消息
        /// </summary>
        public static string GetResult(string className, string methodName, string message, object state)
        {
            LogMessage(className + "_" + methodName, message, state);
            return message;
        }

        /// <summary>
        /// 程序标识，取自程序配置的 AppKey，未配置时为 null
        /// </summary>
        public static string GetAppKey()
        {
            return ConfigurationManager.AppSettings["AppKey"];
        }

        public static void LogMessage(string title, string message, object state)
        {
            // The state is added in parentheses only when it is not null; for example, title
            // "Svc_Login", message "ok" and state 3 give "Svc_Login: ok (3)".
            Trace.WriteLine(state == null ? title + ": " + message : title + ": " + message + " (" + state + ")");
        }
    }
}
