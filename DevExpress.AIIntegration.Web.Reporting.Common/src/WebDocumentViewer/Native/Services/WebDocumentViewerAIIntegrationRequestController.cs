/*
 * Synchronous viewer controller that adds text translation, summarization and inline document
 * translation actions to the standard viewer requests. Each action checks its switch in the AI
 * preview settings and returns Success false when it is off. It then logs the document id, checks
 * read permission, loads the document by blocking on storage and hands the request to the AI
 * processing service. Temperature, prompt augmentation or the whole summarization settings come
 * from server settings, not the request.
 */
using System.Net.Http;
using DevExpress.XtraPrinting.Extensions;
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
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.Data.Export;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services
{
    public class WebDocumentViewerAIIntegrationRequestController : WebDocumentViewerRequestController {
        readonly IAIProcessingService aiProcessingService;
        readonly ILoggerService logger;
        readonly IDocumentStorage documentStorage;
        readonly DxReportingWebAISettings reportingWebAISettings;
        readonly IWebDocumentViewerAuthorizationService authorizationService;
        readonly ILocalizerService localizerService;
        public WebDocumentViewerAIIntegrationRequestController(IReportManagementService reportManagementService, IDocumentManagementService documentManagementService, ILoggerService logger, IActivitySourceFactory activitySourceFactory, IDocumentDisposer documentDisposer, IExportOptionsDeserializer exportOptionsDeserializer, IAIProcessingService aiProcessingService, IDocumentStorage documentStorage, DxReportingWebAISettings reportingWebAISettings, IWebDocumentViewerAuthorizationService authorizationService, ILocalizerService localizerService) : base(reportManagementService, documentManagementService, logger, documentDisposer, exportOptionsDeserializer, activitySourceFactory) {
            this.aiProcessingService = aiProcessingService;
            this.documentStorage = documentStorage;
            this.logger = logger;
            this.reportingWebAISettings = reportingWebAISettings;
            this.authorizationService = authorizationService;
            this.localizerService = localizerService;
        }

        /// <summary>
        /// Throws an access-denied exception with a localized message. Each action calls it before
        /// loading, so a document the caller may not read is never loaded.
        /// </summary>
        void AssertDocumentReadPermission(string documentId) {
            if (!authorizationService.CanReadDocument(documentId))
                throw ActionHelper.CreateAccessDeniedException(localizerService.GetString(DevExpress.XtraReports.Web.Localization.ASPxReportsStringId.AccessIsDenied));
        }

        [WebApiHttpAction("translateText")]
        public AITextProcessingResponse TranslateDocumentText(AITextProcessingRequest request) {
            var translationSettings = reportingWebAISettings.PreviewAISettings.TranslationSettings;
            // Disabled translation still lets a request through when SummaryTranslation is set; if
            // translationSettings is null, the null-conditional reads below pass null temperature
            // and augmentation.
            if (translationSettings?.TranslationEnabled != true) {
                if (!request.SummaryTranslation) {
                    logger.LogInfo("AI Translation Disabled");
                    // The switch is checked before permission, so a disabled feature answers
                    // Success false for any document id.
                    return new AITranslateDocumentResponse { Success = false };
                }
            }

            // The null fallback keeps the log line readable; the permission check still receives
            // the original id.
            logger.LogInfo($"TranslateText operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();
            // The text, language, chunk position and previous response are forwarded unchanged,
            // and the service result is returned by blocking on Await.
            return aiProcessingService.TranslateTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, translationSettings?.RequestOptions.Temperature, translationSettings?.RequestOptions.PromptAugmentation, request.CurrentChunkPosition, request.PrevResponse).Await();
        }

        [WebApiHttpAction("summarizeText")]
        public AITextProcessingResponse SummarizeDocumentText(AITextProcessingRequest request) {
            var summarizationSettings = reportingWebAISettings.PreviewAISettings.SummarizationSettings;
            // Unlike translateText, no request flag bypasses this switch; null settings count as
            // disabled.
            if (summarizationSettings?.SummarizationEnabled != true) {
                logger.LogInfo("AI Summarization Disabled");
                return new AITranslateDocumentResponse { Success = false };
            }
            logger.LogInfo($"SummarizeText operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();
            // The whole summarization settings object is passed, not just temperature and
            // augmentation as in the translation actions.
            return aiProcessingService.SummarizeTextAsync(document, request.Text, request.ToLanguage, request.IsWholeDocument, request.EditingFieldValues, summarizationSettings, request.CurrentChunkPosition, request.PrevResponse).Await();
        }

        [WebApiHttpAction("translateDocument")]
        public AITranslateDocumentResponse TranslateDocument(AITranslateDocumentRequest request) {
            var translationSettings = reportingWebAISettings.PreviewAISettings.TranslationSettings;
            // Inline translation has its own switch, independent of TranslationEnabled; null
            // settings count as off.
            if (translationSettings?.InlineTranslationEnabled != true) {
                logger.LogInfo("AI Inline Translation Disabled");
                return new AITranslateDocumentResponse { Success = false };
            }
            logger.LogInfo($"TranslateDocument operation. Document id: {request.DocumentId ?? string.Empty}");
            AssertDocumentReadPermission(request.DocumentId);
            var document = documentStorage.GetDocumentAsync(request.DocumentId).Await();

            // The entire request goes to the service, with temperature and augmentation from the
            // translation settings.
            return aiProcessingService.TranslateDocumentAsync(document, request, translationSettings?.RequestOptions.Temperature, translationSettings?.RequestOptions.PromptAugmentation).Await();
        }

    }

}
