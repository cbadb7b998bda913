/*
 * Adds translateText and summarizeText web actions to the document viewer's request controllers,
 * in a blocking and an awaiting variant. Each action logs the document id, loads the document from
 * document storage by that id, and forwards the request's fields to the AI processing service. For
 * summarization, the action also adds the mode from the configured options. The synchronous
 * controller blocks on the storage and service tasks with Await; the asynchronous one awaits them
 * with ConfigureAwait(false).
 */
using DevExpress.AIIntegration.Reporting.Common.DataContracts;
using DevExpress.AIIntegration.Reporting.Common.WebDocumentViewer;
using DevExpress.XtraPrinting.Native.Extensions;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.Native.ClientControls.Telemetry;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using System;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services {
    public class WebDocumentViewerAIIntegrationRequestController : WebDocumentViewerRequestController {
        readonly IAIProcessingService aiProcessingService;
        readonly IDocumentStorage documentStorage;
        /// <summary>
        /// Supplies only the summarization mode, which is read on every summarize request.
        /// </summary>
        readonly DxReportingWebAIOptions dxReportingWebAI;
        /// <summary>
        /// The same logger is also handed to the base constructor.
        /// </summary>
        readonly ILoggerService logger;

        public WebDocumentViewerAIIntegrationRequestController(
            IReportManagementService reportManagementService,
            IDocumentManagementService documentManagementService,
            ILoggerService logger,
            IActivitySourceFactory activitySourceFactory,
            IDocumentDisposer documentDisposer,
            IExportOptionsDeserializer exportOptionsDeserializer,
            IAIProcessingService aiProcessingService,
            IDocumentStorage documentStorage,
            DxReportingWebAIOptions dxReportingWebAIOptions)
            : base(reportManagementService, documentManagementService, logger, documentDisposer, exportOptionsDeserializer, activitySourceFactory) {
                this.aiProcessingService = aiProcessingService;
                this.documentStorage = documentStorage;
                dxReportingWebAI = dxReportingWebAIOptions;
                this.logger = logger;
        }

        /// <summary>
        /// Handles the translateText action; a null DocumentId is logged as an empty string but is
        /// still passed to storage unchanged.
        /// </summary>
        [WebApiHttpAction("translateText")]
        public AITextProcessingResponse TranslateDocumentText(AITextProcessingRequest request) {
            logger.LogInfo("TranslateText operation. Document id: " + (request.DocumentId ?? string.Empty));
            // Await returns the task's result on this thread, so the request waits here for
            // storage and again for the service call below.
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();
            // The document is loaded even when IsWholeDocument is false; in that case only
            // request.Text is processed.
            return aiProcessingService.TranslateTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, request.CurrentChunkPosition, request.PrevResponse).Await();
        }
        [WebApiHttpAction("summarizeText")]
        public AITextProcessingResponse SummarizeDocumentText(AITextProcessingRequest request) {
            logger.LogInfo("SummarizeText operation. Document id: " + (request.DocumentId ?? string.Empty));
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();
            // The mode comes from the options, not the request, so every summarize call uses the
            // configured value.
            return aiProcessingService.SummarizeTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, dxReportingWebAI.SummarizationMode, request.CurrentChunkPosition, request.PrevResponse).Await();
        }
    }
    /// <summary>
    /// Awaiting counterpart registered under the same two action names as the blocking controller.
    /// </summary>
    public class WebDocumentViewerAIIntegrationRequestControllerAsync : WebDocumentViewerRequestControllerAsync {
        readonly IAIProcessingServiceAsync aiProcessingServiceAsync;
        readonly ILoggerService logger;
        readonly IDocumentStorageAsync documentStorage;
        readonly DxReportingWebAIOptions dxReportingWebAI;

        public WebDocumentViewerAIIntegrationRequestControllerAsync(
            IReportManagementService reportManagementService,
            IDocumentManagementServiceAsync documentManagementServiceAsync,
            ILoggerService logger,
            IActivitySourceFactory activitySourceFactory,
            IDocumentDisposer documentDisposer,
            IExportOptionsDeserializer exportOptionsDeserializer,
            IAIProcessingServiceAsync aiProcessingServiceAsync,
            IDocumentStorage documentStorage,
            DxReportingWebAIOptions dxReportingWebAIOptions) : base((IReportManagementServiceAsync)reportManagementService, documentManagementServiceAsync, logger, documentDisposer, (IExportOptionsDeserializerAsync)exportOptionsDeserializer, activitySourceFactory) {
            this.aiProcessingServiceAsync = aiProcessingServiceAsync;
            this.logger = logger;
            // This cast works the same way: the storage instance must also implement
            // IDocumentStorageAsync or construction fails.
            this.documentStorage = (IDocumentStorageAsync)documentStorage;
            dxReportingWebAI = dxReportingWebAIOptions;
        }

        [WebApiHttpAction("translateText")]
        public async Task<AITextProcessingResponse> TranslateDocumentTextAsync(AITextProcessingRequest request) {
            logger.LogInfo($"TranslateText operation. Document id: {(request.DocumentId ?? string.Empty)}");
            // ConfigureAwait(false) lets the rest of the action resume without the captured
            // context, and nothing after it needs that context.
            var document = await documentStorage.GetDocumentAsync(request.DocumentId).ConfigureAwait(false);
            return await aiProcessingServiceAsync.TranslateTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, request.CurrentChunkPosition, request.PrevResponse).ConfigureAwait(false);
        }
        [WebApiHttpAction("summarizeText")]
        public async Task<AITextProcessingResponse> SummarizeDocumentText(AITextProcessingRequest request) {
            logger.LogInfo($"SummarizeText operation. Document id: {(request.DocumentId ?? string.Empty)}");
            var document = await documentStorage.GetDocumentAsync(request.DocumentId).ConfigureAwait(false);
            // The service call is awaited directly, so a translation exception or a failed
            // summarization response reaches the web layer unchanged.
            return await aiProcessingServiceAsync.SummarizeTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, dxReportingWebAI.SummarizationMode, request.CurrentChunkPosition, request.PrevResponse).ConfigureAwait(false);
        }
    }
}
