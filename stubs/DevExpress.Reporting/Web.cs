// Stand-in (outside suite's web reporting, not to be had here): the web document viewer's and web report
// designer's controllers, services and data contracts that the AI parts extend or call. The controllers hold
// the services they are given; the viewer's own actions (and any web host) are not rebuilt.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web.Native.ClientControls {
    /// <summary>Names the client action a controller method answers.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public partial class WebApiHttpActionAttribute : Attribute { public WebApiHttpActionAttribute(string actionName) { ActionName = actionName; } public string ActionName { get; } }
    public static partial class ActionHelper {
        public static Exception CreateAccessDeniedException(string message) => new UnauthorizedAccessException(message);
    }
}

namespace DevExpress.XtraReports.Web.Native.ClientControls.Services {
    public partial interface ILoggerService {
        void LogInfo(string message);
        void LogError(Exception exception, string message);
    }
    public partial interface ILocalizerService { string GetString(Enum id); }
}

namespace DevExpress.XtraReports.Web.Native.ClientControls.Telemetry {
    public partial interface IActivitySourceFactory { }
}

namespace DevExpress.XtraReports.Web.Localization {
    public enum ASPxReportsStringId { AccessIsDenied, ReportDesigner_Wizard_SelectReportType_AIPromptToReport }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    /// <summary>The viewer's service registrations: the last type or instance registered for a service wins.</summary>
    public static partial class DefaultWebDocumentViewerContainer {
        static readonly Dictionary<Type, object> registrations = new Dictionary<Type, object>();
        public static void RegisterSingleton<T>(T instance) where T : class { lock(registrations) registrations[typeof(T)] = instance; }
        public static void Register<TService, TImplementation>() where TImplementation : TService { lock(registrations) registrations[typeof(TService)] = typeof(TImplementation); }
        /// <summary>The instance or implementation type registered for the service, or null.</summary>
        public static object GetRegistration(Type serviceType) { lock(registrations) return registrations.TryGetValue(serviceType, out object value) ? value : null; }
    }
    public partial class WebDocumentViewerOperationLogger { }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    public partial class BrickMapNode {
        public string Indexes { get; set; }
        public BrickMapNode[] Bricks { get; set; }
    }
    public partial class BrickMapResponse { public BrickMapNode Brick { get; set; } }
    /// <summary>The brick map of a page: each brick's index path among its parent's inner bricks.</summary>
    public static partial class DocumentManagementServiceLogic {
        public static BrickMapResponse GetBrickMap(Document document, int pageIndex, DevExpress.XtraReports.Web.Native.ClientControls.Services.ILoggerService logger) {
            Page page = document.Pages[pageIndex];
            var root = new BrickMapNode { Indexes = null, Bricks = Map(page.Bricks, "") };
            return new BrickMapResponse { Brick = root };
        }
        static BrickMapNode[] Map(IList<Brick> bricks, string path) {
            var nodes = new BrickMapNode[bricks.Count];
            for(int i = 0; i < bricks.Count; i++) {
                string indexes = path.Length == 0 ? i.ToString() : path + "," + i;
                nodes[i] = new BrickMapNode { Indexes = indexes, Bricks = Map(bricks[i].InnerBricks, indexes) };
            }
            return nodes;
        }
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.DataContracts {
    public abstract partial class PollingStatusResponseBase {
        public bool RequestAgain { get; set; }
        public bool Completed { get; set; }
        public string FaultMessage { get; set; }
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;
    using DevExpress.XtraReports.Web.Native.ClientControls.Telemetry;
    public partial interface IWebDocumentViewerRequestController { }
    public partial interface IWebDocumentViewerRequestControllerAsync { }
    public partial interface IReportManagementService { }
    public partial interface IReportManagementServiceAsync { }
    public partial interface IDocumentManagementService { }
    public partial interface IDocumentManagementServiceAsync { }
    public partial interface IDocumentDisposer { }
    public partial interface IExportOptionsDeserializer { }
    public partial interface IWebDocumentViewerAuthorizationService { bool CanReadDocument(string documentId); }
    /// <summary>The built documents by id, with custom data (key and text) kept beside each.</summary>
    public partial interface IDocumentStorage { Task<Document> GetDocumentAsync(string documentId); }
    public partial interface IDocumentStorageAsync {
        Task<Document> GetDocumentAsync(string documentId);
        Task SetCustomDataAsync(string documentId, string key, string value);
        Task<Dictionary<string, string>> GetCustomDataAsync(string documentId);
    }
    public partial class CustomBrickDataInfo {
        public string BrickIndexes { get; set; }
        public string BrickData { get; set; }
        public string BrickOriginalData { get; set; }
    }
    public partial interface ICustomBrickDataManagerService {
        string StoreBrickData(string documentId, int pageIndex, List<CustomBrickDataInfo> brickDataInfos, string storageId);
        void UpdateDocumentWithCustomData(string documentId, string[] storageIds, PrintingSystemBase ps, Action afterBrickDataUpdateAction);
        void UpdatePageBrickWithCustomData(string documentId, string storageId, Page page, bool useOriginal);
    }
    public partial interface IPreviewReportLayoutService { }
    public partial interface IPreviewReportLayoutServiceAsync { }

    /// <summary>The viewer's request controller: it holds the services it is given.</summary>
    public partial class WebDocumentViewerRequestController : IWebDocumentViewerRequestController {
        /// <summary>
        /// Only the report and document management services and the logger are kept. The document
        /// disposer, export-options deserializer and activity source factory are dropped, though
        /// the suite's controller puts them to use when it serves the viewer's own actions.
        /// </summary>
        public WebDocumentViewerRequestController(IReportManagementService reportManagementService, IDocumentManagementService documentManagementService, ILoggerService logger, IDocumentDisposer documentDisposer, IExportOptionsDeserializer exportOptionsDeserializer, IActivitySourceFactory activitySourceFactory) {
            ReportManagementService = reportManagementService; DocumentManagementService = documentManagementService; Logger = logger;
        }
        protected IReportManagementService ReportManagementService { get; }
        protected IDocumentManagementService DocumentManagementService { get; }
        protected ILoggerService Logger { get; }
    }
    public partial class WebDocumentViewerRequestControllerAsync : IWebDocumentViewerRequestControllerAsync {
        /// <summary>
        /// As in the synchronous controller, the disposer, export-options deserializer and activity
        /// source factory are dropped here, and only the two async services and the logger are
        /// kept.
        /// </summary>
        public WebDocumentViewerRequestControllerAsync(IReportManagementServiceAsync reportManagementService, IDocumentManagementServiceAsync documentManagementService, ILoggerService logger, IDocumentDisposer documentDisposer, IExportOptionsDeserializer exportOptionsDeserializer, IActivitySourceFactory activitySourceFactory) {
            ReportManagementService = reportManagementService; DocumentManagementService = documentManagementService; Logger = logger;
        }
        protected IReportManagementServiceAsync ReportManagementService { get; }
        protected IDocumentManagementServiceAsync DocumentManagementService { get; }
        protected ILoggerService Logger { get; }
    }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.Services {
    public partial interface IReportJsonSerializer { Task<XtraReport> DeserializeFromJsonAsync(string reportLayoutJson); }
    public partial interface IReportDesignerExceptionHandler { string GetExceptionMessage(Exception exception); }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.DataContracts {
    public partial class XtraReportModel { public string ReportPrompt { get; set; } }
    public partial class CustomWizardData {
        public string ReportTemplateID { get; set; }
        public string Id { get; set; }
    }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts {
    public partial class InitializePreviewRequest { public string ReportLayout { get; set; } }
    public partial class ReportDocumentToPreview { public string DocumentId { get; set; } public string ReportId { get; set; } }
    public partial class WizardReportState { }
    public partial class WizardReportModel {
        public string DataSourceJson { get; set; }
        public string[] DataSources { get; set; }
        public WizardReportState State { get; set; } = new WizardReportState();
        public DevExpress.XtraReports.Web.ReportDesigner.DataContracts.XtraReportModel ReportModel { get; set; } = new DevExpress.XtraReports.Web.ReportDesigner.DataContracts.XtraReportModel();
    }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;
    using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;
    using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;
    using DevExpress.XtraReports.Web.WebDocumentViewer;
    using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
    using DevExpress.XtraReports.Wizards;
    public partial interface IDataSourceFieldListService { }
    public partial interface IXRControlRenderService { }
    public partial interface IMarkupTextRenderService { }
    public partial interface IReportWizardService { }
    public partial interface IDataSourceWizardConnectionsService { }
    public partial interface IReportScriptsService { }
    public partial interface IReportSqlDataSourceWizardService { }
    public partial interface IDataSourcesJSContentGenerator { }
    public partial interface ISubreportService { }
    public partial interface ISubreportServiceAsync { }
    public partial interface IFormatStringStorage { }
    public partial interface IReportObjectDataSourceWizardService { }
    public partial interface IFederationDataSourceWizardService { }
    public partial interface IReportJsonDataSourceWizardService { }
    public partial interface IReportMongoDBDataSourceWizardService { }
    public partial interface IErrorProvider { }
    public partial interface IErrorProviderAsync { }
    public partial interface IDataSourceWizardDBSchemaProviderExFactory { DevExpress.DataAccess.Sql.IDBSchemaProviderEx Create(); }
    public partial interface IDesignTimeReportProcessor { void AfterDeserialization(XtraReport report); }
    public partial interface IInternalReportJsonSerializer { XtraReport RestoreWithDataSource(string dataSourceJson, string[] dataSources, object reportExtensions); }
    public partial class PreviewReportCustomizationService { }

    public partial class ReportDesignerRequestController {
        /// <summary>
        /// Of all these services, only the preview layout service, the viewer operation logger and
        /// the report management factory are kept for the preview path. The rest are dropped,
        /// though the suite's controller serves the designer's other actions with them.
        /// </summary>
        public ReportDesignerRequestController(IDataSourceFieldListService dataSourceFieldListService, IXRControlRenderService xrControlRenderService, IMarkupTextRenderService markupTextRenderService,
            IPreviewReportLayoutService previewReportLayoutService, IReportWizardService reportWizardService, IDataSourceWizardConnectionsService wizardConnectionsService, IReportScriptsService reportScriptsService,
            Func<IReportSqlDataSourceWizardService> sqlDataSourceWizardServiceFactory, IDataSourcesJSContentGenerator dataSourcesJSContentGenerator, ISubreportService subreportService, IFormatStringStorage formatStringStorage,
            IReportObjectDataSourceWizardService objectDataSourceWizardService, IFederationDataSourceWizardService federationDataSourceWizardService, WebDocumentViewerOperationLogger viewerOperationLogger,
            Func<IReportManagementService> reportManagementServiceFactory, IReportJsonDataSourceWizardService jsonDataSourceWizardService, IReportMongoDBDataSourceWizardService mongoDBDataSourceWizardService, IErrorProvider errorProvider) {
            PreviewReportLayoutService = previewReportLayoutService; ViewerOperationLogger = viewerOperationLogger; ReportManagementServiceFactory = reportManagementServiceFactory;
        }
        protected IPreviewReportLayoutService PreviewReportLayoutService { get; }
        protected WebDocumentViewerOperationLogger ViewerOperationLogger { get; }
        protected Func<IReportManagementService> ReportManagementServiceFactory { get; }
    }
    public partial class ReportDesignerRequestControllerAsync {
        /// <summary>
        /// As in the synchronous controller, only the async preview layout service, the viewer
        /// operation logger and the async report management factory are kept; every other argument
        /// is dropped.
        /// </summary>
        public ReportDesignerRequestControllerAsync(IDataSourceFieldListService dataSourceFieldListService, IXRControlRenderService xrControlRenderService, IMarkupTextRenderService markupTextRenderService,
            IPreviewReportLayoutServiceAsync previewReportLayoutService, IReportWizardService reportWizardService, IDataSourceWizardConnectionsService wizardConnectionsService, IReportScriptsService reportScriptsService,
            Func<IReportSqlDataSourceWizardService> sqlDataSourceWizardServiceFactory, IDataSourcesJSContentGenerator dataSourcesJSContentGenerator, ISubreportServiceAsync subreportServiceAsync, IFormatStringStorage formatStringStorage,
            IReportObjectDataSourceWizardService objectDataSourceWizardService, IFederationDataSourceWizardService federationDataSourceWizardService, WebDocumentViewerOperationLogger viewerOperationLogger,
            Func<IReportManagementServiceAsync> reportManagementServiceFactory, IReportJsonDataSourceWizardService jsonDataSourceWizardService, IReportMongoDBDataSourceWizardService mongoDBDataSourceWizardService, IErrorProviderAsync errorProvider) {
            PreviewReportLayoutService = previewReportLayoutService; ViewerOperationLogger = viewerOperationLogger; ReportManagementServiceFactory = reportManagementServiceFactory;
        }
        protected IPreviewReportLayoutServiceAsync PreviewReportLayoutService { get; }
        protected WebDocumentViewerOperationLogger ViewerOperationLogger { get; }
        protected Func<IReportManagementServiceAsync> ReportManagementServiceFactory { get; }
    }

    /// <summary>Builds the preview of a report after the given step has changed it; no preview is rendered here.</summary>
    public static partial class ReportDesignerPreviewReportLayoutServiceHelper {
        /// <summary>
        /// The logger, report management factory and preview layout service are ignored in this
        /// stub. The layout text is stored unparsed, prepareReport is the only step that runs on
        /// the report, and no document is built, so DocumentId stays null and ReportId is whatever
        /// Name prepareReport left, null if it set none. The suite builds the preview document and
        /// returns its id.
        /// </summary>
        public static async Task<ReportDocumentToPreview> InitializePreview(InitializePreviewRequest request, WebDocumentViewerOperationLogger logger, Func<IReportManagementService> reportManagementServiceFactory, IPreviewReportLayoutService previewReportLayoutService, Func<XtraReport, Task> prepareReport) {
            var report = new XtraReport { LayoutJson = request.ReportLayout };
            await prepareReport(report).ConfigureAwait(false);
            return new ReportDocumentToPreview { ReportId = report.Name };
        }
        /// <summary>
        /// Behaves like the overload above, for the async services, which are ignored just the
        /// same.
        /// </summary>
        public static async Task<ReportDocumentToPreview> InitializePreview(InitializePreviewRequest request, WebDocumentViewerOperationLogger logger, Func<IReportManagementServiceAsync> reportManagementServiceFactory, IPreviewReportLayoutServiceAsync previewReportLayoutService, Func<XtraReport, Task> prepareReport) {
            var report = new XtraReport { LayoutJson = request.ReportLayout };
            await prepareReport(report).ConfigureAwait(false);
            return new ReportDocumentToPreview { ReportId = report.Name };
        }
    }

    /// <summary>The web report wizard's customization: the report types offered and the reports made for them.</summary>
    public abstract partial class ReportWizardCustomizationServiceInternal {
        public virtual void CustomizeReportTypeList(ReportWizardTemplateCollection predefinedTypes) { }
        public virtual Task<XtraReport> TryCreateCustomReportAsync(XtraReportModel model, object dataSource, string dataMember, CustomWizardData customWizardData, XtraReport report) => Task.FromResult<XtraReport>(null);
        public virtual Task<XtraReport> TryCreateCustomReportAsync(object dataSource, string dataMember, CustomWizardData customWizardData, XtraReport report) => Task.FromResult<XtraReport>(null);
    }
}

namespace DevExpress.XtraReports.Wizards {
    public partial class ReportWizardTemplate {
        public string ID { get; set; }
        public string Text { get; set; }
        public string LocalizationID { get; set; }
        public string ImageClassName { get; set; }
        public string ImageTemplateName { get; set; }
        public bool CanInstantlyFinish { get; set; }
    }
    public partial class ReportWizardTemplateCollection : List<ReportWizardTemplate> { }
}

// Namespaces that the parts import and use no type of.
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.UI { static class NamespaceHolder { } }
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Requests { static class NamespaceHolder { } }
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.ClientModel { static class NamespaceHolder { } }
namespace DevExpress.XtraReports.Web.Extensions { static class NamespaceHolder { } }
namespace DevExpress.DataAccess.Web { static class NamespaceHolder { } }
namespace DevExpress.XtraPrinting.Extensions { static class NamespaceHolder { } }
namespace DevExpress.AIIntegration.Reporting.Common.Native.ReportGeneration { static class NamespaceHolder { } }
namespace DevExpress.AIIntegration.Reporting.Common.Extensions { static class NamespaceHolder { } }
namespace DevExpress.AIIntegration.Printing.Internal { static class NamespaceHolder { } }
