// Stand-in for the customized log4net build that Logger.cs was written against: its
// LogManager.ConfigureLogger/GetConfigureLogger and the eLogFilter/eFileFomart enums, which no
// registry serves. Only the members the library calls; the logging itself is the real log4net's.
using System.IO;
using System.Reflection;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace log4net
{
    public enum eLogFilter { All, Info }

    public enum eFileFomart { Byday }

    public static class LogManagerExtensions
    {
        extension(LogManager)
        {
            /// <summary>
            /// Gives logger name the level, and a RollingFileAppender writing path/name.log with
            /// fileLevel as its threshold; a backslash in path counts as a folder separator.
            /// </summary>
            public static void ConfigureLogger(string name, string path, eLogFilter level, eLogFilter fileLevel, eFileFomart format, string layoutPattern)
            {
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(Assembly.GetExecutingAssembly());
                Logger logger = (Logger)hierarchy.GetLogger(name);
                logger.Level = ToLevel(level);

                PatternLayout layout = new PatternLayout(layoutPattern ?? "%date %-5level %message%newline");
                layout.ActivateOptions();
                RollingFileAppender appender = new RollingFileAppender();
                appender.Name = name;
                appender.File = Path.Combine(path.Replace('\\', Path.DirectorySeparatorChar), name + ".log");
                appender.AppendToFile = true;
                // Byday: a new file each day, the old one renamed with its date.
                appender.RollingStyle = RollingFileAppender.RollingMode.Date;
                appender.DatePattern = ".yyyyMMdd";
                appender.Threshold = ToLevel(fileLevel);
                appender.Layout = layout;
                appender.ActivateOptions();
                logger.AddAppender(appender);
                hierarchy.Configured = true;
            }

            public static ILog GetConfigureLogger(string name)
            {
                return LogManager.GetLogger(Assembly.GetExecutingAssembly(), name);
            }
        }

        private static Level ToLevel(eLogFilter filter)
        {
            return filter == eLogFilter.Info ? Level.Info : Level.All;
        }
    }
}
