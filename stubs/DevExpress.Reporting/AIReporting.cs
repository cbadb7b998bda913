// Stand-in (outside suite's AI-integration core for reporting, not to be had here): the report text
// processing service, data contracts, prompt-to-report generator and its host. The requests go for real
// through the AI-integration core to the registered IChatClient (the AI service); a report generated here
// keeps the layout the service answers with (no report designer is rebuilt).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;
using DevExpress.XtraReports.UI;
using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Reporting.Common.Native.DataContracts {
    [DataContract]
    public partial class AITextProcessingRequest {
        [DataMember(Name = "documentId")] public string DocumentId { get; set; }
        [DataMember(Name = "text")] public string Text { get; set; }
        [DataMember(Name = "toLanguage")] public string ToLanguage { get; set; }
        [DataMember(Name = "isWholeDocument")] public bool IsWholeDocument { get; set; }
        [DataMember(Name = "summaryTranslation")] public bool SummaryTranslation { get; set; }
        [DataMember(Name = "editingFieldValues")] public object[] EditingFieldValues { get; set; }
        [DataMember(Name = "currentChunkPosition")] public int? CurrentChunkPosition { get; set; }
        [DataMember(Name = "prevResponse")] public string PrevResponse { get; set; }
    }
    [DataContract]
    public partial class AITextProcessingResponse {
        [DataMember(Name = "requestAgain")] public bool RequestAgain { get; set; }
        [DataMember(Name = "text")] public string Text { get; set; }
        [DataMember(Name = "chunkIndex")] public int ChunkIndex { get; set; }
        [DataMember(Name = "success")] public bool Success { get; set; }
        [DataMember(Name = "errorMessage")] public string ErrorMessage { get; set; }
        [DataMember(Name = "totalChunks")] public int TotalChunks { get; set; }
    }
    [DataContract]
    public partial class AITranslateDocumentRequest {
        [DataMember(Name = "documentId")] public string DocumentId { get; set; }
        [DataMember(Name = "pageIndex")] public int? PageIndex { get; set; }
        [DataMember(Name = "brickIndexes")] public string[] BrickIndexes { get; set; }
        [DataMember(Name = "toLanguage")] public string ToLanguage { get; set; }
        [DataMember(Name = "aiCustomDocumentStorageId")] public string AICustomDocumentStorageId { get; set; }
    }
    [DataContract]
    public partial class AITranslateDocumentResponse : AITextProcessingResponse {
        [DataMember(Name = "aiCustomDocumentStorageId")] public string AICustomDocumentStorageId { get; set; }
    }
    [DataContract]
    public partial class AILocalizationRequest {
        [DataMember(Name = "strings")] public string[] Strings { get; set; }
        [DataMember(Name = "language")] public string Language { get; set; }
    }
    [DataContract]
    public partial class LanguageData {
        [DataMember(Name = "key")] public string Key { get; set; }
        [DataMember(Name = "text")] public string Text { get; set; }
    }
}

namespace DevExpress.AIIntegration.Reporting.Common.Native {
    public partial class AIReportGeneratorCacheCleanerSettings {
        public TimeSpan DueTime { get; set; } = TimeSpan.FromMinutes(1);
        public TimeSpan Period { get; set; } = TimeSpan.FromMinutes(1);
        public TimeSpan ReportTimeToLive { get; set; } = TimeSpan.FromMinutes(30);
    }
    public partial class AIReportGeneratorSettings {
        public int RetryErrorCount { get; set; } = 3;
        public bool FixLayoutErrors { get; set; } = true;
        public float? Temperature { get; set; }
        public string PromptAugmentation { get; set; }
        public AIReportGeneratorCacheCleanerSettings CacheCleanerSettings { get; set; } = new AIReportGeneratorCacheCleanerSettings();
    }
    /// <summary>Strings in groups whose JSON stays within one chunk; a string longer than that is a group of its own.</summary>
    public static partial class ReportingChunksHelper {
        public static List<List<string>> SplitStringsToChunks(List<string> strings) {
            var chunks = new List<List<string>>(); var current = new List<string>(); int length = 2;
            foreach(string s in strings) {
                int size = JsonSerializer.Serialize(s).Length + 1;
                if(current.Count > 0 && length + size > AIIntegration.ChunkMaxLength) { chunks.Add(current); current = new List<string>(); length = 2; }
                current.Add(s); length += size;
            }
            if(current.Count > 0) chunks.Add(current);
            return chunks;
        }
    }
    public static partial class AISchemeLoader {
        public static string GenerateResultSchemaJson(DevExpress.DataAccess.DataComponentBase dataComponent) => dataComponent?.ResultSchemaJson;
        public static string GenerateResultSchemaJson(this DevExpress.DataAccess.DataComponentBase dataComponent, bool unused = false) => dataComponent?.ResultSchemaJson;
    }
}


namespace DevExpress.AIIntegration.Reporting.Common.Native.Services {
    using DevExpress.AIIntegration.Localization;
    using DevExpress.Data.Controls.ExpressionEditor;

    /// <summary>Report text requests, one chunk per call where the caller drives the chunks (see 026's service).</summary>
    public partial class AITextProcessing {
        readonly IAIExtensionsContainer container;
        public AITextProcessing(IAIExtensionsContainer container) { this.container = container; (container as AIExtensionsContainer)?.RegisterReportingExtensions(); }

        static List<ChunkInfo> Chunks(string text) => ParagraphTextToChunkConverter.Instance.SplitToChunks(text, AIIntegration.ChunkMaxLength);
        static AITextProcessingResponse FromResponse(TextResponse response, int? position) {
            bool more = response.Status == ResponseStatus.InProgress || response.Status == ResponseStatus.PartlyFailed;
            bool success = response.Status == ResponseStatus.Completed || more;
            return new AITextProcessingResponse { RequestAgain = more, Success = success, Text = response.Response, ChunkIndex = position ?? 0,
                ErrorMessage = success ? string.Empty : response.Response, TotalChunks = response.ChunkContext?.Chunks?.Count ?? 0 };
        }
        async Task<AITextProcessingResponse> RunAsync<TRequest>(TRequest request, string text, float? temperature, string promptAugmentation, int? position, string prevResponse, Func<TRequest, Task<TextResponse>> run) where TRequest : TextRequest {
            List<ChunkInfo> chunks = Chunks(text);
            if(chunks.Count > 1 && !position.HasValue)
                return new AITextProcessingResponse { Success = true, ChunkIndex = -1, RequestAgain = true, TotalChunks = chunks.Count, Text = "" };
            request.Options.Temperature = temperature;
            request.Options.PromptAugmentation = promptAugmentation;
            if(position.HasValue)
                request.Options.ChunkContext = new ChunkContext(position.Value, chunks, prevResponse);
            try {
                return FromResponse(await run(request).ConfigureAwait(false), position);
            }
            catch(Exception e) {
                return new AITextProcessingResponse { RequestAgain = false, Success = false, ErrorMessage = e.Message };
            }
        }
        public Task<AITextProcessingResponse> TranslateTextAsync(string text, string toLanguage, float? temperature, string promptAugmentation, int? currentChunkPosition, string prevResponse)
            => RunAsync(new TranslateRequest(text, toLanguage), text, temperature, promptAugmentation, currentChunkPosition, prevResponse, r => AIIntegration.TranslateAsync(container, r));
        public Task<AITextProcessingResponse> SummarizeTextAsync(string text, string toLanguage, SummarizationMode mode, float? temperature, string promptAugmentation, int? currentChunkPosition, string prevResponse) {
            if(mode == SummarizationMode.Abstractive)
                return RunAsync(new AbstractiveSummaryRequest(text) { Language = toLanguage }, text, temperature, promptAugmentation, currentChunkPosition, prevResponse, r => AIIntegration.AbstractiveSummaryAsync(container, r));
            return RunAsync(new ExtractiveSummaryRequest(text) { Language = toLanguage }, text, temperature, promptAugmentation, currentChunkPosition, prevResponse, r => AIIntegration.ExtractiveSummaryAsync(container, r));
        }
        /// <summary>The strings go as one JSON array; the answer is the JSON array of their translations.</summary>
        public async Task<AITextProcessingResponse> LocalizeAsync(string[] strings, string language, CancellationToken cancellationToken, float? temperature, string promptAugmentation, ChunkContext chunkContext) {
            string json = JsonSerializer.Serialize(strings ?? new string[0]);
            var request = new LocalizeRequest(json, language);
            request.Options.Temperature = temperature;
            request.Options.PromptAugmentation = promptAugmentation;
            request.Options.ChunkContext = chunkContext;
            try {
                TextResponse response = await AIIntegration.ExtensionByRequestOrAIExtensionType<LocalizeRequest>(container).ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
                return FromResponse(response, chunkContext?.ChunkIndex);
            }
            catch(Exception e) {
                return new AITextProcessingResponse { RequestAgain = false, Success = false, ErrorMessage = e.Message };
            }
        }
        /// <summary>The prompt goes with the current expression; the answer is the expression, asked again (up to the retry count) while it is empty.</summary>
        public async Task<AITextProcessingResponse> GenerateExpressionAsync(string expression, string prompt, ExpressionEditorContext context, bool isFilter, float? temperature, int retryCount, string promptAugmentation, CancellationToken cancellationToken) {
            var request = new PromptToExpressionRequest(prompt, expression, isFilter);
            request.Options.Temperature = temperature;
            request.Options.PromptAugmentation = promptAugmentation;
            TextResponse response = null;
            for(int attempt = 0; attempt <= retryCount; attempt++) {
                response = await AIIntegration.ExtensionByRequestOrAIExtensionType<PromptToExpressionRequest>(container).ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
                if(!string.IsNullOrWhiteSpace(response.Response)) break;
            }
            return FromResponse(response, null);
        }
        /// <summary>Asks for rowCount rows of test data (a JSON array of objects) and makes them the report's data source.</summary>
        public async Task ReplaceDataSourceWithFakeData(XtraReport report, DataBindingMode dataBindingMode, int rowCount, float? temperature, string promptAugmentation, CancellationToken cancellationToken) {
            string schema = (report.DataSource as DevExpress.DataAccess.DataComponentBase)?.ResultSchemaJson ?? "{}";
            var request = new TestDataRequest(schema, rowCount);
            request.Options.Temperature = temperature;
            request.Options.PromptAugmentation = promptAugmentation;
            TextResponse response = await AIIntegration.ExtensionByRequestOrAIExtensionType<TestDataRequest>(container).ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
            string text = response.Response ?? "[]";
            int start = text.IndexOf('['), end = text.LastIndexOf(']');
            using var document = JsonDocument.Parse(start >= 0 && end > start ? text.Substring(start, end - start + 1) : "[]");
            report.DataSource = document.RootElement.EnumerateArray()
                .Select(row => row.EnumerateObject().ToDictionary(p => p.Name, p => (object)p.Value.ToString())).ToList();
        }
    }

    public partial class LocalizeRequest : TextRequest { public LocalizeRequest(string json, string language) : base(json) { Language = language; } public string Language { get; } }
    public partial class PromptToExpressionRequest : TextRequest {
        public PromptToExpressionRequest(string prompt, string expression, bool isFilter) : base(prompt) { Expression = expression; IsFilter = isFilter; }
        public string Expression { get; }
        public bool IsFilter { get; }
    }
    public partial class TestDataRequest : TextRequest { public TestDataRequest(string schemaJson, int rowCount) : base(schemaJson) { RowCount = rowCount; } public int RowCount { get; } }

    /// <summary>The reporting requests' extensions, mapped on every container the reporting parts use.</summary>
    sealed class ReportingPromptExtension<TRequest> : ChangeTextExtension<TRequest> where TRequest : TextRequest {
        readonly Func<TRequest, string> prompt;
        public ReportingPromptExtension(IServiceProvider provider, Func<TRequest, string> prompt) : base(provider) { this.prompt = prompt; }
        protected override string GetSystemPrompt(TRequest request) => prompt(request);
        protected override ChunkRequestStrategy ChunkRequestStrategy => ChunkRequestStrategy.MergeAll;
    }
    public static partial class ReportingExtensions {
        /// <summary>Maps the reporting requests (localize, prompt to expression, test data) on the container.</summary>
        public static void RegisterReportingExtensions(this AIExtensionsContainer container) {
            container.MapRequest<LocalizeRequest>().ToFactory(p => new ReportingPromptExtension<LocalizeRequest>(p, r => string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.LocalizeRequestSystemPrompt), r.Language)));
            container.MapRequest<PromptToExpressionRequest>().ToFactory(p => new ReportingPromptExtension<PromptToExpressionRequest>(p, r => string.Format(AIIntegrationLocalizer.GetString(r.IsFilter ? AIIntegrationStringId.PromptToFilterSystemPrompt : AIIntegrationStringId.PromptToExpressionSystemPrompt), r.Expression)));
            container.MapRequest<TestDataRequest>().ToFactory(p => new ReportingPromptExtension<TestDataRequest>(p, r => string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.TestDataSystemPrompt), r.RowCount)));
        }
    }
}

namespace DevExpress.AIIntegration.Reporting {
    public partial class AIReportPrompt { public AIReportPrompt(string title, string text) { Title = title; Text = text; } public string Title { get; } public string Text { get; } }
    /// <summary>No predefined prompts ship with this stand-in.</summary>
    public static partial class AIReportPromptCollection { public static IEnumerable<AIReportPrompt> GetDefaultReportPrompts() => Enumerable.Empty<AIReportPrompt>(); }
    public partial class PromptClarificationQuestion { public string Text { get; set; } public IList<string> Choices { get; set; } }
    public partial class PromptClarificationAnswer { public string Value { get; private set; } public static PromptClarificationAnswer FromValue(string value) => new PromptClarificationAnswer { Value = value }; }
    /// <summary>Where a report generation reports its progress, asks its questions and hands its result.</summary>
    public partial interface IAIReportGenerationHost : IDisposable {
        Task<PromptClarificationAnswer> ClarifyPromptAsync(PromptClarificationQuestion request);
        void NotifyAsync(string status, string reasoning);
        void Resolve(XtraReport report);
        void Reject(Exception exception);
    }
    public partial class AIReportGeneratorOptions { public float? Temperature { get; set; } public string PromptAugmentation { get; set; } public int RetryAttemptCount { get; set; } }
    public partial class ReportGenerationValidationException : Exception { public ReportGenerationValidationException(string message) : base(message) { } }
    /// <summary>Asks the AI service for a report layout from a prompt and the data schema; the report made keeps that layout.</summary>
    public partial class AIReportGenerator {
        readonly IChatClient chatClient; readonly IAIReportGenerationHost host;
        public AIReportGenerator(IChatClient chatClient, IAIReportGenerationHost host) { this.chatClient = chatClient; this.host = host; }
        /// <summary>
        /// Only the start status ever reaches the host, and Resolve and Reject are never called.
        /// The service's first non-blank answer becomes LayoutJson unchecked. DevExpress's
        /// generator instead builds and validates the report and hands the result to the host.
        /// </summary>
        public async Task<XtraReport> GenerateReportAsync(string prompt, string dataSchemaJson, AIReportGeneratorOptions options, CancellationToken cancellationToken) {
            host?.NotifyAsync("Generating", null);
            string system = Localization.AIIntegrationLocalizer.GetString(Localization.AIIntegrationStringId.PromptToReportSystemPrompt);
            if(!string.IsNullOrEmpty(options?.PromptAugmentation)) system += "\n" + options.PromptAugmentation;
            var messages = new List<ChatMessage> { new ChatMessage(ChatRole.System, system), new ChatMessage(ChatRole.User, prompt + (string.IsNullOrEmpty(dataSchemaJson) ? "" : "\nData schema: " + dataSchemaJson)) };
            for(int attempt = 0; ; attempt++) {
                ChatResponse response = await chatClient.GetResponseAsync(messages, new ChatOptions { Temperature = options?.Temperature }, cancellationToken).ConfigureAwait(false);
                if(!string.IsNullOrWhiteSpace(response.Text))
                    return new XtraReport { LayoutJson = response.Text, DisplayName = prompt };
                if(attempt >= (options?.RetryAttemptCount ?? 0))
                    throw new ReportGenerationValidationException("The AI service returned no report layout.");
            }
        }
    }
}

namespace DevExpress.AIIntegration.Reporting.Common.Extensions {
    public partial class PromptToReportRequest : TextRequest {
        public PromptToReportRequest(string prompt, string dataSchemaJson, XtraReport report) : base(prompt) { DataSchemaJson = dataSchemaJson; Report = report; }
        public string DataSchemaJson { get; }
        public XtraReport Report { get; }
        public bool FixLayoutErrors { get; set; }
        public int RetryAttemptCount { get; set; }
    }
    public static partial class AIReportingIntegration {
        public static Task<XtraReport> GeneratePromptToReportAsync(IAIExtensionsContainer container, PromptToReportRequest request, CancellationToken cancellationToken = default) {
            var chatClient = container.GetService(typeof(IChatClient)) as IChatClient ?? throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            // The request's FixLayoutErrors flag is never passed on and no host is given, so the
            // layout comes back exactly as the service wrote it. DevExpress's prompt-to-report
            // flow repairs layout errors when that flag is set.
            return new AIReportGenerator(chatClient, null).GenerateReportAsync(request.Text, request.DataSchemaJson,
                new AIReportGeneratorOptions { Temperature = request.Options.Temperature, PromptAugmentation = request.Options.PromptAugmentation, RetryAttemptCount = request.RetryAttemptCount }, cancellationToken);
        }
    }
}
