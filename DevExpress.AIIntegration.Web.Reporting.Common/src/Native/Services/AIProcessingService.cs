/*
 * Declares the asynchronous translate and summarize contract and two concrete services that take
 * all their behavior from AIProcessingServiceBaseAsync and differ only in the interfaces they
 * declare. AIProcessingService also implements IAIProcessingService, which the synchronous request
 * controller takes; the async controller takes IAIProcessingServiceAsync.
 */
using DevExpress.AIIntegration.Reporting.Common;
using DevExpress.AIIntegration.Reporting.Common.DataContracts;
using DevExpress.XtraPrinting;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services {
    public interface IAIProcessingServiceAsync {
        Task<AITextProcessingResponse> TranslateTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, int? currentChunkPosition, string prevResponse);
        /// <summary>
        /// Unlike translation, summarization also takes a SummarizationMode, which the controllers
        /// read from DxReportingWebAIOptions instead of from the request.
        /// </summary>
        Task<AITextProcessingResponse> SummarizeTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, SummarizationMode summarizationMode, int? currentChunkPosition, string prevResponse);
    }
    public class AIProcessingService : AIProcessingServiceBaseAsync, IAIProcessingService, IAIProcessingServiceAsync {
        public AIProcessingService(IAIExtensionsContainer aiExtensionsContainer) : base(aiExtensionsContainer) {
        }
    }
    public class AIProcessingServiceAsync : AIProcessingServiceBaseAsync, IAIProcessingServiceAsync {
        public AIProcessingServiceAsync(IAIExtensionsContainer aiExtensionsContainer) : base(aiExtensionsContainer) {
        }
    }
}
