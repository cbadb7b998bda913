/*
 * Two concrete AI processing services with no logic of their own. Each constructor passes its four
 * dependencies to AIProcessingServiceBaseAsync, and the classes differ only in which service
 * interfaces they implement.
 */
using DevExpress.AIIntegration.Web.Reporting.Common.Native.Services;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services {
    /// <summary>
    /// Implements both interfaces, so one instance can meet an IAIProcessingService dependency, as
    /// the synchronous controller takes, as well as an IAIProcessingServiceAsync one.
    /// </summary>
    public class AIProcessingService : AIProcessingServiceBaseAsync, IAIProcessingService, IAIProcessingServiceAsync {
        public AIProcessingService(IAIExtensionsContainer aiExtensionsContainer, ICustomBrickDataManagerService customBrickDataManager, IReportJsonSerializer reportJsonSerializer, ILoggerService logger) : base(aiExtensionsContainer, customBrickDataManager, reportJsonSerializer, logger) { }
    }

    /// <summary>
    /// Exposes only the asynchronous interface.
    /// </summary>
    public class AIProcessingServiceAsync : AIProcessingServiceBaseAsync, IAIProcessingServiceAsync {
        public AIProcessingServiceAsync(IAIExtensionsContainer aiExtensionsContainer, ICustomBrickDataManagerService customBrickDataManager, IReportJsonSerializer reportJsonSerializer, ILoggerService logger) : base(aiExtensionsContainer, customBrickDataManager, reportJsonSerializer, logger) { }
    }
}
