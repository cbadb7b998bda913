/*
 * Holds one process-wide logger provider. It is created as a Log4NetProvider on first access and
 * initialized with the path stored earlier by InitializeLogger.
 */
using System;
using DevExpress.XtraReports.Design.Tool.Services.LoggerProviders;

namespace DevExpress.XtraReports.Design.Tool.Services {
    class LogManager {
        private static LoggerProvederBase logger;
        private static string logFilePath;
        public static LoggerProvederBase Logger {
            get {
                if (LogManager.logger == null) {
                    logger = new Log4NetProvider();
                    logger.InitializeLogger(logFilePath);
                }
                return logger;
            }
        }

        internal static ILog GetLogger(Type type) {
            return Logger.GetLogger(type);
        }

        /// <summary>
        /// Must run before the first Logger access to have any effect, because the provider reads
        /// the path only once, when it is created. Blank or whitespace paths are ignored, so any
        /// earlier path is kept.
        /// </summary>
        internal static void InitializeLogger(string logFile) {
            if (!string.IsNullOrWhiteSpace(logFile)) {
                logFilePath = logFile;
            }
        }
    }
}
