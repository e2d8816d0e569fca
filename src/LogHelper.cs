/*
 * Configures log4net entirely in code on first use: a size-rolling UTF-8 file appender under the
 * program's base directory is attached to one named logger, and two static methods forward error
 * and info messages to it. The static constructor must finish, with layout and appender activated
 * before attaching, before either method logs.
 */
using System;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Writes the program's log to log/IntercomProgramSoft.log beside the program (log4net,
    /// configured here, no configuration file).
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Assigned only after the appender is attached, so every call reaches the configured file.
        /// </summary>
        private static readonly ILog log;

        static LogHelper()
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline");
            layout.ActivateOptions();

            RollingFileAppender appender = new RollingFileAppender();
            appender.File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "IntercomProgramSoft.log");
            appender.AppendToFile = true;
            appender.Encoding = new UTF8Encoding(false);
            // Past 10MB the file rolls, keeping at most 5 backups, so roughly 60MB of log at most.
            appender.RollingStyle = RollingFileAppender.RollingMode.Size;
            appender.MaxSizeRollBackups = 5;
            appender.MaximumFileSize = "10MB";
            appender.StaticLogFileName = true;
            // The file is locked only during each write, not held open.
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.Layout = layout;
            appender.ActivateOptions();

            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(typeof(LogHelper).Assembly);
            Logger logger = hierarchy.GetLogger("IntercomProgramSoft") as Logger;
            logger.AddAppender(appender);
            logger.Level = Level.All;
            // Messages go only to this appender, not to root-level appenders as well.
            logger.Additivity = false;
            hierarchy.Configured = true;

            log = LogManager.GetLogger(typeof(LogHelper).Assembly, "IntercomProgramSoft");
        }

        public static void WriteErrorLog(string info, Exception ex)
        {
            log.Error(info, ex);
        }

        public static void WriteInfoLog(string info)
        {
            log.Info(info);
        }
    }
}
