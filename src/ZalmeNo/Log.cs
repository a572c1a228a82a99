/*
 * Static log facade over a log4net logger. At first use, if nothing has configured log4net yet,
 * it is set up to print every level to the console.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace ZalmeNo
{
    public static class Log
    {
        internal static readonly ILog Logger;

        static Log()
        {
            var repository = LogManager.GetRepository(typeof(Log).Assembly);
            if (!repository.Configured)
            {
                var layout = new PatternLayout("%date{HH:mm:ss.fff} %-5level [%logger] %message%newline");
                layout.ActivateOptions();
                var appender = new ConsoleAppender {Layout = layout};
                appender.ActivateOptions();
                BasicConfigurator.Configure(repository, appender);
            }
            Logger = LogManager.GetLogger(typeof(Log).Assembly, "ZalmeNo");
        }

        public static void Debug(object message) => Logger.Debug(message);
        public static void Info(object message) => Logger.Info(message);
        public static void Warn(object message) => Logger.Warn(message);
        public static void Error(object message) => Logger.Error(message);
    }
}
