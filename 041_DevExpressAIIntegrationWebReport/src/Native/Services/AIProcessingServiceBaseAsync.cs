/*
 * Sends report text, layouts and brick text to one AITextProcessing instance and maps the replies
 * back onto the report. For translation and summarization the caller's text is used, or the whole
 * document exported as UTF-8 text. Expression generation rebuilds the report from layout JSON.
 * Page translation gathers the text of eligible bricks, sends it in chunks and parses each JSON
 * array reply. It then stores the pairs of brick path and translation through the custom brick
 * data service.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.AIIntegration.Printing.Internal;
using DevExpress.AIIntegration.Reporting.Common;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.AIIntegration.Reporting.Common.Native.Services;
using DevExpress.AIIntegration.Web.Reporting.Common.Native.AISettings;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Web.Reporting.Common.Native.Services {
    public class AIProcessingServiceBaseAsync {
        AITextProcessing aiTextProcessing;
        IReportJsonSerializer reportJsonSerializer;
        ILoggerService logger;
        /// <summary>
        /// Keeps translated brick texts per document and page; TranslateDocumentAsync passes it the
        /// request's storage id and returns the id it gets back.
        /// </summary>
        ICustomBrickDataManagerService customBrickDataManagerService;
        public AIProcessingServiceBaseAsync(IAIExtensionsContainer aiExtensionsContainer, ICustomBrickDataManagerService customBrickDataManagerService,
            IReportJsonSerializer reportJsonSerializer, ILoggerService logger) {

            aiTextProcessing = new AITextProcessing(aiExtensionsContainer);
            this.customBrickDataManagerService = customBrickDataManagerService;
            this.reportJsonSerializer = reportJsonSerializer;
            this.logger = logger;
        }

        /// <summary>
        /// UTF-8 here must match the UTF8 decoding in GetDocumentTextAsync, or non-ASCII characters
        /// would be garbled; page-by-page mode writes all pages into one stream.
        /// </summary>
        TextExportOptions GetExportOptionsForTxtExport() {
            TextExportOptions options = new TextExportOptions();
            options.Encoding = System.Text.Encoding.UTF8;
            options.ExportMode = DevExpress.XtraPrinting.ExportModeBase.SingleFilePageByPage;
            return options;
        }

        /// <summary>
        /// Exports the whole printed document into memory and decodes it into one string, which
        /// TranslateTextAsync and SummarizeTextAsync send instead of the caller's text.
        /// </summary>
        string GetDocumentTextAsync(Document document, object[] editingFieldValues) {
            TextExportOptions options = GetExportOptionsForTxtExport();
            using(var stream = new System.IO.MemoryStream()) {
                document.PrintingSystem.ExportToText(stream, options);
                return System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// When isWholeDocument is true the passed text is ignored. Chunk position and previous
        /// response are forwarded untouched, and exceptions from the AI call are not caught here.
        /// </summary>
        public async Task<AITextProcessingResponse> TranslateTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues,
            float? temperature, string promptAugmentation, int? currentChunkPosition, string prevResponse) {
            string requestText = text;
            if(isWholeDocument) {
                requestText = GetDocumentTextAsync(document, editingFieldValues);
            }
            var response = await aiTextProcessing.TranslateTextAsync(requestText, toLanguage, temperature, promptAugmentation, currentChunkPosition, prevResponse).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Passes CancellationToken.None, so a started localization cannot be cancelled;
        /// TranslateDocumentAsync calls this once per chunk and expects a JSON string array in
        /// response.Text.
        /// </summary>
        public async Task<AITextProcessingResponse> LocalizeAsync(string[] strings, string language, float? temperature, string promptAugmentation, ChunkContext chunkContext = null) {
            var response = await aiTextProcessing.LocalizeAsync(strings, language, System.Threading.CancellationToken.None, temperature, promptAugmentation, chunkContext).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Changes the report's data source in place through the AI call; not cancellable, and
        /// exceptions reach the caller.
        /// </summary>
        public async Task ReplaceDataSourceWithFakeData(XtraReport report, DataBindingMode dataBindingMode, int rowCount, float? temperature, string promptAugmentation) {
            await aiTextProcessing.ReplaceDataSourceWithFakeData(report, dataBindingMode, rowCount, temperature, promptAugmentation, System.Threading.CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary>
        /// Chooses its text the same way as TranslateTextAsync, but any exception becomes a failed
        /// response with RequestAgain set to false.
        /// </summary>
        public async Task<AITextProcessingResponse> SummarizeTextAsync(Document document, string text, string toLanguage, bool isWholeDocument, object[] editingFieldValues, SummarizationSettings summarizationSettings,
           int? currentChunkPosition, string prevResponse) {
            string requestText = text;
            if(isWholeDocument) {
                requestText = GetDocumentTextAsync(document, editingFieldValues);
            }
            try {
                // Without a settings object the mode falls back to Abstractive, and temperature
                // and prompt augmentation go out as null.
                var response = await aiTextProcessing.SummarizeTextAsync(requestText, toLanguage, summarizationSettings?.SummarizationMode ?? SummarizationMode.Abstractive, 
                    summarizationSettings?.RequestOptions.Temperature, summarizationSettings?.RequestOptions.PromptAugmentation, currentChunkPosition, prevResponse).ConfigureAwait(false);
                return response;
            }
            catch(Exception e) {
                return new AITextProcessingResponse() { RequestAgain = false, Success = false, ErrorMessage = e.Message };
            }
        }

        /// <summary>
        /// Rebuilds the report from the designer's layout JSON so the expression editor context
        /// matches the current layout; failures in any step end as a failed response.
        /// </summary>
        public async Task<AITextProcessingResponse> GenerateExpressionAsync(AIPromptToExpressionRequest request, int? retryCount, float? temperature, string promptAugmentation) {
            try {
                var report = await reportJsonSerializer.DeserializeFromJsonAsync(request.ReportLayoutJson).ConfigureAwait(false);
                var editorContext = DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services.ClientSideExpressionEditorContextHelper.CreateExpressionEditorContext(report, request.Context);
                // A null retry count is sent as 0.
                var response = await aiTextProcessing.GenerateExpressionAsync(request.Context.Value, request.Prompt, editorContext, request.Context.IsFilter, temperature, retryCount ?? 0, promptAugmentation, CancellationToken.None).ConfigureAwait(false);
                return response;
            }
            catch(Exception e) {
                return new AITextProcessingResponse() { RequestAgain = false, Success = false, ErrorMessage = e.Message };
            }
        }

        /// <summary>
        /// Walks the brick map depth first, checking each parent before its children, and appends
        /// text and index path at the same position so the two lists stay parallel; null entries
        /// are skipped without stopping their siblings.
        /// </summary>
        void ProcessBricks(BrickMapNode[] bricks, List<string> strings, List<string> indexes, Page page) {
            if(bricks == null || bricks.Length == 0) {
                return;
            }
            foreach(var brick in bricks) {
                if(brick == null) {
                    continue;
                }

                if(TryGetTranslatableBrick(brick, page, out var visualBrick)) {
                    strings.Add(GetBrickTranslatableValue(visualBrick));
                    indexes.Add(brick.Indexes);
                }

                if(brick.Bricks != null && brick.Bricks.Length > 0) {
                    ProcessBricks(brick.Bricks, strings, indexes, page);
                }
            }
        }

        /// <summary>
        /// Keeps the span from the first '[' to the last ']': 'Result: ["Hola"] ok' becomes
        /// '["Hola"]'. Without both brackets in that order the reply is returned unchanged.
        /// </summary>
        string CleanUpResponse(string response) {
            int jsonArrayStart = response.IndexOf('[');
            int jsonArrayEnd = response.LastIndexOf(']');
            if(jsonArrayStart != -1 && jsonArrayEnd != -1 && jsonArrayEnd > jsonArrayStart) {
                return response.Substring(jsonArrayStart, jsonArrayEnd - jsonArrayStart + 1);
            }
            return response;
        }

        /// <summary>
        /// Resolves a map node to the real brick through its comma-separated index path; the out
        /// value stays null when node, page or path is missing.
        /// </summary>
        bool TryGetTranslatableBrick(BrickMapNode brick, Page page, out VisualBrick visualBrick) {
            visualBrick = null;

            if(page == null || brick == null || string.IsNullOrEmpty(brick.Indexes)) {
                return false;
            }

            // A path "0,2,1" becomes {0, 2, 1}; a non-numeric part makes int.Parse throw, which
            // TranslateDocumentAsync turns into a failed response.
            var indexes = brick.Indexes.Split(',').Select(i => int.Parse(i)).ToArray();
            visualBrick = BrickPagePairHelper.GetBrickByIndices(page, indexes) as VisualBrick;

            if(visualBrick == null) {
                return false;
            }

            return CanTranslateBrick(visualBrick);
        }
        /// <summary>
        /// Skips blank text, digit-only text, and bar code, zip code and character comb bricks.
        /// </summary>
        bool CanTranslateBrick(VisualBrick brick) {
            return brick != null
                && !string.IsNullOrWhiteSpace(brick.Text)
                && !IsDigitsOnly(brick.Text)
                && !(brick is BarCodeBrick || brick is ZipCodeBrick || brick is CharacterCombBrick);
        }

        /// <summary>
        /// Uses char.IsDigit, so "125" is skipped but "12.5" or "-3" is still sent for translation.
        /// </summary>
        bool IsDigitsOnly(string input) {
            return !string.IsNullOrEmpty(input) && input.All(char.IsDigit);
        }
        /// <summary>
        /// Page info bricks accepted by ShouldTranslateFormatInfo send their format string, or
        /// their text when the format is empty; all other bricks send their text.
        /// </summary>
        static string GetBrickTranslatableValue(VisualBrick visualBrick) {
            if(visualBrick is PageInfoTextBrick pageInfoBrick && DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services.CustomBrickDataManagerService.ShouldTranslateFormatInfo(pageInfoBrick)) {
                return !string.IsNullOrEmpty(pageInfoBrick.Format) ? pageInfoBrick.Format : pageInfoBrick.Text;
            }
            return visualBrick.Text;
        }
        /// <summary>
        /// Translates the text bricks of one page and stores the results; the response carries only
        /// the storage id. Texts come from the whole brick map or from the paths named in the
        /// request, and are paired back with their bricks by position.
        /// </summary>
        public async Task<AITranslateDocumentResponse> TranslateDocumentAsync(
            Document document,
            AITranslateDocumentRequest request,
            float? temperature,
            string promptAugmentation
        ) {
            try {
                // A null page index means the first page, used alike for brick map, page lookup
                // and storage.
                var brickMapResponse = DocumentManagementServiceLogic.GetBrickMap(document, request.PageIndex ?? 0, logger);
                var page = document.Pages[request.PageIndex ?? 0];
                var strings = new List<string>();
                var brickIndexes = new List<string>();

                // No requested paths means every translatable brick on the page: the root node
                // first, then its descendants.
                if(request.BrickIndexes == null || request.BrickIndexes.Length == 0) {
                    if(brickMapResponse.Brick != null && TryGetTranslatableBrick(brickMapResponse.Brick, page, out var visualBrick)) {
                        strings.Add(GetBrickTranslatableValue(visualBrick));
                        brickIndexes.Add(brickMapResponse.Brick.Indexes);
                    }
                    if(brickMapResponse.Brick?.Bricks?.Length > 0) {
                        ProcessBricks(brickMapResponse.Brick.Bricks, strings, brickIndexes, page);
                    }
                }
                else {
                    foreach(var brickIndex in request.BrickIndexes) {
                        // Paths that lead to no visual brick or to an untranslatable one are
                        // dropped without error.
                        var brickIndexArray = brickIndex.Split(',').Select(i => int.Parse(i)).ToArray();
                        var visualBrick = BrickPagePairHelper.GetBrickByIndices(page, brickIndexArray) as VisualBrick;
                        if(visualBrick != null && CanTranslateBrick(visualBrick)) {
                            strings.Add(GetBrickTranslatableValue(visualBrick));
                            brickIndexes.Add(brickIndex);
                        }
                    }
                }

                // Nothing to translate counts as success, with empty text and no storage call.
                if(strings.Count == 0) {
                    return new AITranslateDocumentResponse() { RequestAgain = false, Success = true, Text = string.Empty };
                }

                var stringsChunks = ReportingChunksHelper.SplitStringsToChunks(strings);

                string[] localizedStrings = Array.Empty<string>();
                // Running total of strings sent, compared at the next iteration with the results
                // collected.
                int sentCount = 0;
                foreach(var chunk in stringsChunks) {
                    // An earlier chunk that returned fewer results than it sent would shift the
                    // results of this chunk against their bricks.
                    if(localizedStrings.Length < sentCount) {
                        return new AITranslateDocumentResponse {
                            ErrorMessage = "The translation result does not contain an item for every text.",
                            Success = false,
                            RequestAgain = false
                        };
                    }
                    var chunkArray = chunk.ToArray();
                    sentCount += chunkArray.Length;
                    var response = await LocalizeAsync(chunkArray, request.ToLanguage, temperature, promptAugmentation).ConfigureAwait(false);
                    if(!response.Success) {
                        return new AITranslateDocumentResponse {
                            ErrorMessage = response.ErrorMessage,
                            Success = response.Success,
                            RequestAgain = response.RequestAgain
                        };
                    }
                    // A blank reply for a chunk keeps its original strings, so later results stay
                    // paired with their bricks.
                    if(!string.IsNullOrWhiteSpace(response.Text)) {
                        // The reply must be a JSON string array in chunk order; invalid JSON
                        // throws and ends in the catch below.
                        var localizedChunk = JsonSerializer.Deserialize<string[]>(CleanUpResponse(response.Text));
                        localizedStrings = localizedStrings.Concat(localizedChunk).ToArray();
                    } else {
                        localizedStrings = localizedStrings.Concat(chunk).ToArray();
                    }
                }

                var translations = new List<CustomBrickDataInfo>();
                for(int i = 0; i < localizedStrings.Length; i++) {
                    translations.Add(new CustomBrickDataInfo {
                        BrickIndexes = brickIndexes[i],
                        BrickData = localizedStrings[i],
                        BrickOriginalData = strings[i]
                    });
                }

                // The request's storage id goes in, and the id returned is put into the response.
                var aiStorageId = customBrickDataManagerService.StoreBrickData(request.DocumentId, request.PageIndex ?? 0, translations, request.AICustomDocumentStorageId);
                return new AITranslateDocumentResponse() { Success = true, RequestAgain = false, AICustomDocumentStorageId = aiStorageId };
            }
            catch(Exception e) {
                return new AITranslateDocumentResponse() { ErrorMessage = e.Message, Success = false, RequestAgain = false };
            }
        }
    }
}
