using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace RENLATIA.Common
{
    /// <summary>
    /// Writes the program's log through log4net, to a rolling file in a Log folder beside the
    /// calling assembly.
    /// </summary>
    public static class Log4NetHelper
    {
        private static readonly ILog Logger = Create();

        private static ILog Create()
        {
            var repository = LogManager.GetRepository(Assembly.GetExecutingAssembly());
            if (!repository.Configured)
            {
                var layout = new PatternLayout("%date [%thread] %-5level %message%newline");
                layout.ActivateOptions();
                var appender = new RollingFileAppender
                {
                    File = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Log", "RENLATIA.log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Date,
                    Layout = layout
                };
                appender.ActivateOptions();
                BasicConfigurator.Configure(repository, appender);
            }
            return LogManager.GetLogger(Assembly.GetExecutingAssembly(), "RENLATIA");
        }

        public static void LogInfo(string message) => Logger.Info(message);

        public static void LogError(string message) => Logger.Error(message);

    }
}
