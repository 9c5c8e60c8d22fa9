/*
 * Sets up log4net for the program: a rolling file per first server in the logs folder, on the
 * root logger, so that the TalraVio loggers (consoles, LinX engine, console manager) write there
 * too. Returns the viewer's own logger.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace VGAViewer.CustomClasses
{
    public static class CustomLog
    {
        public const string LogFolder = "C:\\TORBETORLogs\\ServerTest\\XTViewer\\";

        public static ILog Initialize(string serverIp)
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = LogFolder + "VGAViewer_" + serverIp + ".log",
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "10MB",
                Layout = layout
            };
            appender.ActivateOptions();

            var hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.Level = Level.Debug;
            BasicConfigurator.Configure(hierarchy, appender);
            return LogManager.GetLogger("VGAViewer");
        }
    }
}
