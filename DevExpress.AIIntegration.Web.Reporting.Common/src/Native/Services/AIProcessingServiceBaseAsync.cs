/*
 * Supplies the shared implementation for translating and summarizing report text through
 * AITextProcessing. Each call picks its input: the caller's text, or, when isWholeDocument is set,
 * the whole document exported as UTF-8 plain text. That text, the target language, the chunk
 * position and the previous response are then passed to AITextProcessing. Summarization also
 * passes the mode and turns AI failures into a failed response, while translation lets exceptions
 * reach the caller.
 */
using DevExpress.AIIntegration.Reporting.Common.DataContracts;
using DevExpress.AIIntegration.Reporting.Common.Services;
using DevExpress.AIIntegration.Reporting.Common;
using DevExpress.XtraPrinting;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services {
    public class AIProcessingServiceBaseAsync {
        /// <summary>
        /// Created once per service from the extensions container and reused by every call.
        /// </summary>
        AITextProcessing aiTextProcessing;

        public AIProcessingServiceBaseAsync(IAIExtensionsContainer aiExtensionsContainer) {
            aiTextProcessing = new AITextProcessing(aiExtensionsContainer);
        }
        TextExportOptions GetExportOptionsForTxtExport() {
            return new TextExportOptions() {
                Encoding = Encoding.UTF8
            };
        }
        /// <summary>
        /// Exports the document's printing system into memory and decodes the bytes with UTF-8, the
        /// same encoding the export options request, so the bytes and the decoding agree.
        /// </summary>
        string GetDocumentTextAsync(Document document, object[] editingFieldValues) {
            var exportOptions = GetExportOptionsForTxtExport();
            using(var stream = new MemoryStream()) {
                document.PrintingSystem.ExportToText(stream, exportOptions);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        public async Task<AITextProcessingResponse> TranslateTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, int? currentChunkPosition, string prevResponse) {
            var inputText = text;
            // When isWholeDocument is true, the text argument is ignored and the full document
            // text replaces it.
            if(isWholeDocument) {
                inputText = GetDocumentTextAsync(document, editingFieldValues);
            }
            var response = await aiTextProcessing.TranslateTextAsync(inputText, toLanguage, currentChunkPosition, prevResponse).ConfigureAwait(false);
            return response;

        }
        public async Task<AITextProcessingResponse> SummarizeTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, SummarizationMode summarizationMode, int? currentChunkPosition, string prevResponse) {
            var inputText = text;
            if(isWholeDocument) {
                inputText = GetDocumentTextAsync(document, editingFieldValues);
            }
            // Only the AI call is inside the try, so a failure while exporting the document still
            // throws.
            try {
                var response = await aiTextProcessing.SummarizeTextAsync(inputText, toLanguage, summarizationMode, currentChunkPosition, prevResponse).ConfigureAwait(false);
                return response;
            }
            catch(Exception ex) {
                // Any exception becomes a response with Success and RequestAgain set to false and
                // the exception's message, instead of a thrown exception.
                return new AITextProcessingResponse() { RequestAgain = false, Success = false, ErrorMessage = ex.Message };
            }
        }
    }
}
