/*
 * Asynchronous counterpart of the synchronous AI request controller, with the same three action
 * names on the async viewer controller base, using the async processing service and document
 * storage. Each action checks its settings switch and returns Success false when it is off. It
 * then logs the document id, checks read permission, loads the document and passes the request
 * with values from the settings to the AI service.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.Services;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.Data.Export;
using DevExpress.XtraPrinting.Native.Extensions;
using DevExpress.XtraReports.Web.Extensions;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.Native.ClientControls.Telemetry;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.ClientModel;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Requests;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.UI;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services
{
    public class WebDocumentViewerAIIntegrationRequestControllerAsync : WebDocumentViewerRequestControllerAsync {
        readonly IAIProcessingServiceAsync aiProcessingServiceAsync;
        readonly ILoggerService logger;
        readonly IDocumentStorageAsync documentStorage;
        readonly DxReportingWebAISettings reportingWebAISettings;
        readonly IWebDocumentViewerAuthorizationService authorizationService;
        readonly ILocalizerService localizerService;


        public WebDocumentViewerAIIntegrationRequestControllerAsync(IReportManagementServiceAsync reportManagementService, IDocumentManagementServiceAsync documentManagementServiceAsync, ILoggerService logger, IActivitySourceFactory activitySourceFactory, IDocumentDisposer documentDisposer, IExportOptionsDeserializer exportOptionsDeserializer, IAIProcessingServiceAsync aiProcessingServiceAsync, IDocumentStorageAsync documentStorage, DxReportingWebAISettings reportingWebAISettings, IWebDocumentViewerAuthorizationService authorizationService, ILocalizerService localizerService) : base(reportManagementService, documentManagementServiceAsync, logger, documentDisposer, exportOptionsDeserializer, activitySourceFactory) {
            this.aiProcessingServiceAsync = aiProcessingServiceAsync;
            this.logger = logger;
            this.documentStorage = documentStorage;
            this.reportingWebAISettings = reportingWebAISettings;
            this.authorizationService = authorizationService;
            this.localizerService = localizerService;
        }

        /// <summary>
        /// Throws an access-denied exception with a localized message; actions call it before the
        /// document is loaded.
        /// </summary>
        void AssertDocumentReadPermission(string documentId) {
            if (!authorizationService.CanReadDocument(documentId))
                throw ActionHelper.CreateAccessDeniedException(localizerService.GetString(DevExpress.XtraReports.Web.Localization.ASPxReportsStringId.AccessIsDenied));
        }

        [WebApiHttpAction("translateText")]
        public async Task<AITextProcessingResponse> TranslateDocumentTextAsync(AITextProcessingRequest request) {
            var translationSettings = reportingWebAISettings.PreviewAISettings.TranslationSettings;
            // The request is refused only when translation is off and SummaryTranslation is not
            // set; TranslationEnabled false with SummaryTranslation true still proceeds.
            if (translationSettings?.TranslationEnabled != true && !request.SummaryTranslation) {
                logger.LogInfo("AI Translation service not available");
                // A disabled feature yields a normal Success false response, not an exception,
                // before any permission check.
                return new AITranslateDocumentResponse { Success = false};
            }
            logger.LogInfo($"TranslateText operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);
            // ConfigureAwait(false) means the action does not resume on a captured synchronization
            // context.
            var document = await documentStorage.GetDocumentAsync(request.DocumentId).ConfigureAwait(false);

            // Null settings pass null temperature and augmentation through the null-conditional
            // access.
            var result = await aiProcessingServiceAsync.TranslateTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, translationSettings?.RequestOptions.Temperature, translationSettings?.RequestOptions.PromptAugmentation, request.CurrentChunkPosition, request.PrevResponse).ConfigureAwait(false);
            return result;
        }
        
        [WebApiHttpAction("summarizeText")]
        public async Task<AITextProcessingResponse> SummarizeDocumentText(AITextProcessingRequest request) {
            var summarizationSettings = reportingWebAISettings.PreviewAISettings.SummarizationSettings;
            // Summarization has no request-level bypass; null settings count as disabled.
            if (summarizationSettings?.SummarizationEnabled != true) {
                logger.LogInfo("AI Summarization service not available");
                return new AITranslateDocumentResponse { Success = false };
            }
            logger.LogInfo($"SummarizeText operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);
            var document = await documentStorage.GetDocumentAsync(request.DocumentId).ConfigureAwait(false);

            // The whole summarization settings object goes to the service.
            var result = await aiProcessingServiceAsync.SummarizeTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, summarizationSettings, request.CurrentChunkPosition, request.PrevResponse).ConfigureAwait(false);

            return result;
        }

        [WebApiHttpAction("translateDocument")]
        public async Task<AITranslateDocumentResponse> TranslateDocument(AITranslateDocumentRequest request) {
            var translationSettings = reportingWebAISettings.PreviewAISettings.TranslationSettings;
            // Inline translation has its own switch, separate from TranslationEnabled.
            if (translationSettings?.InlineTranslationEnabled != true) {
                logger.LogInfo("AI Inline Translation service not available");
                return new AITranslateDocumentResponse { Success = false };
            }
            logger.LogInfo($"TranslateDocument operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);

            // The document load blocks on the storage task before the translation call is awaited.
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();
            // The request goes to the service whole, with temperature and augmentation from the
            // translation settings.
            var result = await aiProcessingServiceAsync.TranslateDocumentAsync(document, request, translationSettings?.RequestOptions.Temperature, translationSettings?.RequestOptions.PromptAugmentation);
            return result;
        }
    }
}
