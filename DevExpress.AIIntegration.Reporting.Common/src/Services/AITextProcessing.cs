/*
 * Runs AI translation and summarization over report text, taken either from a string or from a
 * whole document exported as UTF-8 text, and turns each outcome into an AITextProcessingResponse.
 * Long text takes several calls. A first call with no chunk position whose text splits into more
 * than one chunk only reports the chunk count. Later calls pass a position and the previous
 * answer, which are wrapped in a ChunkContext. Chunks are recomputed from the text on every call,
 * so the caller must send the same text each time.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.AIIntegration.Reporting.Common.DataContracts;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Reporting.Common.Services {
    public class AITextProcessing {
        private IAIExtensionsContainer aiExtensionsContainer;

        public AITextProcessing(IAIExtensionsContainer aiExtensionsContainer) {
            this.aiExtensionsContainer = aiExtensionsContainer;
        }

        /// <summary>
        /// InProgress and PartlyFailed count as success and set RequestAgain so the client
        /// continues. Completed succeeds without RequestAgain. Any other status fails, and the
        /// response text is copied into ErrorMessage as well as Text. TotalChunks is 0 without a
        /// chunk context, and ChunkIndex is 0 when no position was given.
        /// </summary>
        AITextProcessingResponse GetTextProcessingResponse(TextResponse textResponse, int? currentChunkPosition) {
            bool success = textResponse.Status == ResponseStatus.Completed ||
                textResponse.Status == ResponseStatus.InProgress || 
                textResponse.Status == ResponseStatus.PartlyFailed;
            return new AITextProcessingResponse {
                RequestAgain = textResponse.Status == ResponseStatus.InProgress || textResponse.Status == ResponseStatus.PartlyFailed,
                Success = success,
                Text = textResponse.Response,
                ChunkIndex = currentChunkPosition ?? 0,
                ErrorMessage = success ? string.Empty : textResponse.Response,
                TotalChunks = textResponse.ChunkContext?.Chunks?.Count ?? 0
            };
        }

        /// <summary>
        /// Splits text by paragraphs into chunks of at most AIIntegration.ChunkMaxLength. The
        /// first-call check and every ChunkContext both use this split, so positions only line up
        /// while the text stays unchanged.
        /// </summary>
        List<ChunkInfo> GetChunks(string text) {
            ITextToChunkConverter chunkConverter = ParagraphTextToChunkConverter.Instance;
            return chunkConverter.SplitToChunks(text, AIIntegration.ChunkMaxLength);
        }
        TextExportOptions GetExportOptionsForTxtExport() {
            var exportOptions = new TextExportOptions();
            // UTF-8 must match the decoding in GetDocumentText, or non-ASCII characters come back
            // garbled.
            exportOptions.Encoding = Encoding.UTF8;
            return exportOptions;
        }

        /// <summary>
        /// Returns a placeholder without contacting the AI service when no position is given and
        /// the text splits into more than one chunk. For example, 3 chunks give ChunkIndex -1,
        /// TotalChunks 3, empty Text and RequestAgain true. A single chunk or a null list returns
        /// false, and the text is processed in one call.
        /// </summary>
        bool TryGetIsFistChunkRequest(string text, int? chunkPosition, out AITextProcessingResponse response) {
            response = null;
            List<ChunkInfo> chunks = GetChunks(text);
            if (chunks != null && chunks.Count > 1 && !chunkPosition.HasValue) { 
                response = new AITextProcessingResponse { 
                    Success = true,
                    ChunkIndex = -1,
                    RequestAgain = true,
                    TotalChunks = chunks.Count,
                    Text = ""
                };
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exports the document through its printing system into memory, then decodes the bytes
        /// back into a string.
        /// </summary>
        string GetDocumentText(Document document, object[] editingFieldValues) {
            var exportOptions = GetExportOptionsForTxtExport();
            using (var stream = new MemoryStream()) {
                document.PrintingSystem.ExportToText(stream, exportOptions);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        /// <summary>
        /// With no position, the request carries no ChunkContext and is sent whole. With a
        /// position, the chunk list and prevResponse travel with it. An exception yields Success
        /// and RequestAgain false, the exception message, and ChunkIndex and TotalChunks left at 0.
        /// </summary>
        public async Task<AITextProcessingResponse> TranslateTextAsync(string text, string toLanguage, int? currentChunkPosition, string prevResponse) {
            AITextProcessingResponse response;
            if (TryGetIsFistChunkRequest(text, currentChunkPosition, out response)) {
                return response;
            }
            TranslateRequest translationRequest = new TranslateRequest(text, toLanguage);
            if (currentChunkPosition != null) {
                translationRequest.Options.ChunkContext = new ChunkContext(currentChunkPosition.Value, GetChunks(text), prevResponse);
            }
            try {
                TextResponse textResponse = await AIIntegration.TranslateAsync(aiExtensionsContainer, translationRequest).ConfigureAwait(false);
                return GetTextProcessingResponse(textResponse, currentChunkPosition);
            }
            catch (Exception ex) {
                return new AITextProcessingResponse {
                    RequestAgain = false,
                    Success = false,
                    ErrorMessage = ex.Message
                };
            }
        }
        /// <summary>
        /// When isWholeDocument is set, the given text is ignored and the document is exported
        /// again on every call. Export errors are not caught here and reach the caller.
        /// </summary>
        public async Task<AITextProcessingResponse> TranslateTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, int? currentChunkPosition, string prevResponse) {
            string textCore = text;
            if (isWholeDocument)
                textCore = GetDocumentText(document, editingFieldValues);
            AITextProcessingResponse response = await TranslateTextAsync(textCore, toLanguage, currentChunkPosition, prevResponse).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Follows the same first-call and chunk rules as translation; toLanguage sets the summary
        /// language.
        /// </summary>
        public async Task<AITextProcessingResponse> SummarizeTextAsync(string text, string toLanguage, SummarizationMode summarizationMode, int? currentChunkPosition, string prevResponse) {
            AITextProcessingResponse response;
            if (TryGetIsFistChunkRequest(text, currentChunkPosition, out response)) {
                return response;
            }
            try {
                TextResponse textResponse;
                // Any mode value other than Abstractive falls through to the extractive branch.
                if (summarizationMode == SummarizationMode.Abstractive) {
                    var abstractiveSummaryRequest = new AbstractiveSummaryRequest(text);
                    abstractiveSummaryRequest.Language = toLanguage;
                    if (currentChunkPosition != null) {
                        abstractiveSummaryRequest.Options.ChunkContext = new ChunkContext(currentChunkPosition.Value, GetChunks(text), prevResponse);
                    }
                    textResponse = await AIIntegration.AbstractiveSummaryAsync(aiExtensionsContainer, abstractiveSummaryRequest).ConfigureAwait(false);
                }
                else {
                    var extractiveSummaryRequest = new ExtractiveSummaryRequest(text);
                    extractiveSummaryRequest.Language = toLanguage;
                    if (currentChunkPosition != null) {
                        extractiveSummaryRequest.Options.ChunkContext = new ChunkContext(currentChunkPosition.Value, GetChunks(text), prevResponse);
                    }
                    textResponse = await AIIntegration.ExtractiveSummaryAsync(aiExtensionsContainer, extractiveSummaryRequest).ConfigureAwait(false);
                }
                return GetTextProcessingResponse(textResponse, currentChunkPosition);
            }
            catch (Exception ex) {
                return new AITextProcessingResponse {
                    RequestAgain = false,
                    Success = false,
                    ErrorMessage = ex.Message
                };
            }
        }
        /// <summary>
        /// The try wraps only the inner summarization call. The export runs before it, so export
        /// errors propagate to the caller.
        /// </summary>
        public async Task<AITextProcessingResponse> SummarizeTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, SummarizationMode summarizationMode, int? currentChunkPosition, string prevResponse) {
            var textCore = text;
            if (isWholeDocument)
                textCore = GetDocumentText(document, editingFieldValues);
            try {
                AITextProcessingResponse response = await SummarizeTextAsync(textCore, toLanguage, summarizationMode, currentChunkPosition, prevResponse).ConfigureAwait(false);
                return response;
            }
            catch (Exception ex) {
                return new AITextProcessingResponse {
                    RequestAgain = false,
                    Success = false,
                    ErrorMessage = ex.Message
                };
            }
        }
    }
}
