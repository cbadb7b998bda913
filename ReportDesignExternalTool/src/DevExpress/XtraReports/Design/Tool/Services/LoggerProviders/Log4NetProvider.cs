/*
 * Supplies log4net-backed loggers. InitializeLogger should run first: it loads log4net.config into
 * the entry assembly's repository and points every rolling file appender at the given path. After
 * that, GetLogger wraps per-type loggers from the same LogManager.
 */
using System;
using System.IO;
using System.Reflection;
using log4net.Config;
using log4net.Appender;
using DevExpress.XtraReports.Design.Tool.Services;
using log4net.Repository;

namespace DevExpress.XtraReports.Design.Tool.Services.LoggerProviders {
    class Log4NetProvider :LoggerProvederBase {
        public Log4NetProvider() { }

        public override void Dispose() { }
        public override ILog GetLogger(Type type) {
            return new Log4NetLogger(log4net.LogManager.GetLogger(type));
        }

        public override void InitializeLogger(string logFilePath) {
            ILoggerRepository loggerRepository = log4net.LogManager.GetRepository(Assembly.GetEntryAssembly());
            // The config file is named relatively, so it is resolved against the process's current
            // directory.
            XmlConfigurator.Configure(loggerRepository, new FileInfo("log4net.config"));
            try {
                var appenders = loggerRepository.GetAppenders();
                foreach(var appender in appenders) {
                    if(appender is RollingFileAppender rollingFileAppender) {
                        rollingFileAppender.File = logFilePath;
                        // The appender reopens on the new path only after ActivateOptions. Any
                        // failure is written to the console and does not propagate.
                        rollingFileAppender.ActivateOptions();
                    }
                }
            }
            catch(Exception ex) {
                Console.WriteLine($"{nameof(Log4NetProvider)}.{nameof(InitializeLogger)}: ERROR: {ex}");
            }
        }
    }
}
