using System;

namespace DevExpress.XtraReports.Design.Tool.Services {
    /// <summary>
    /// The tool's log: what its services write (Log4NetLogger writes it through log4net).
    /// </summary>
    public interface ILog {
        void Error(string msg);
        void Info(string msg);
        void Warn(string msg);
    }

    /// <summary>
    /// Makes the loggers of the tool (LogManager keeps one, Log4NetProvider is the one it makes).
    /// </summary>
    abstract class LoggerProvederBase : IDisposable {
        public abstract ILog GetLogger(Type type);
        public abstract void InitializeLogger(string logFilePath);
        public abstract void Dispose();
    }
}
