// Stand-in members (outside suite's AI-integration core, not to be had here) that parts 008 and 009 call: the
// remaining text requests (shorten, expand, explain, explain formula, change tone/style, proofread, custom prompt),
// response state, the tools context builder and the WPF parts' captions. Each request runs for real: its system
// prompt is built here and sent with the text to the registered IChatClient (ChangeTextExtensionBase).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Tools;
using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Localization {
    public static partial class AIIntegrationLocalizer {
        static readonly Dictionary<AIIntegrationStringId, string> moreStrings = new Dictionary<AIIntegrationStringId, string> {
            { AIIntegrationStringId.MenuRootItem, "AI Assistant" },
            { AIIntegrationStringId.Shorten, "Shorten" },
            { AIIntegrationStringId.Expand, "Expand" },
            { AIIntegrationStringId.Explain, "Explain" },
            { AIIntegrationStringId.ExplainFormula, "Explain Formula" },
            { AIIntegrationStringId.ChangeToneText, "Change Tone" },
            { AIIntegrationStringId.ChangeStyleText, "Change Style" },
            { AIIntegrationStringId.Proofread, "Proofread" },
            { AIIntegrationStringId.DescriptionSummarize, "Summarize" },
            { AIIntegrationStringId.GenerateImageDescription, "Generate Image Description" },
            { AIIntegrationStringId.CustomRequestMenuItem, "Ask AI" },
            { AIIntegrationStringId.CustomRequest_Input_NullText, "Ask AI to change or explain the text" },
            { AIIntegrationStringId.CustomRequest_Input_NullText_Empty, "Ask AI to write a text" },
            { AIIntegrationStringId.DocumentSummarizeMenuItem, "Summarize" },
            { AIIntegrationStringId.Translate, "Translate" },
            { AIIntegrationStringId.SummarizeControlLabel, "Summarize:" },
            { AIIntegrationStringId.TranslateControlLabel, "Translate:" },
            { AIIntegrationStringId.DocumentTranslateInlineMenuItem, "Translate Inline" },
            { AIIntegrationStringId.DocumentTranslateRevertInlineMenuItem, "Revert Translation" },
            { AIIntegrationStringId.DocumentTranslateInlineDocument, "Document" },
            { AIIntegrationStringId.DocumentTranslateInlinePage, "Page" },
            { AIIntegrationStringId.DocumentTranslateInlineSelection, "Selection" },
            { AIIntegrationStringId.DescriptionSmartPaste, "Smart Paste" },
            { AIIntegrationStringId.RestrictedResponse, "The AI service refused to answer this request." },
            { AIIntegrationStringId.InternalServerError, "The AI service failed to answer (server error)." },
            { AIIntegrationStringId.NetworkError, "The AI service cannot be reached." },
            { AIIntegrationStringId.ExportWithTranslationQuery, "The document holds AI translations. Export it with them?" },
            { AIIntegrationStringId.MessageBoxAIWarning, "AI Translation" },
            { AIIntegrationStringId.RequestOperationCanceled, "The request was cancelled." },
            { AIIntegrationStringId.ShortenRequestSystemPrompt, "Shorten the user's text, keeping its meaning and language. Answer with the shortened text only." },
            { AIIntegrationStringId.ExpandRequestSystemPrompt, "Expand the user's text with more detail, keeping its meaning and language. Answer with the expanded text only." },
            { AIIntegrationStringId.ExplainRequestSystemPrompt, "Explain the user's text in plain words, in its language. Answer with the explanation only." },
            { AIIntegrationStringId.ExplainFormulaRequestSystemPrompt, "The user's text is a spreadsheet formula. Explain what it calculates, step by step. Answer with the explanation only." },
            { AIIntegrationStringId.ChangeToneRequestSystemPrompt, "Rewrite the user's text in a {0} tone, keeping its meaning and language. Answer with the rewritten text only." },
            { AIIntegrationStringId.ChangeStyleRequestSystemPrompt, "Rewrite the user's text in the style of {0}, keeping its meaning and language. Answer with the rewritten text only." },
            { AIIntegrationStringId.ProofreadRequestSystemPrompt, "Correct the spelling, grammar and punctuation of the user's text, in its language. Answer with the corrected text only." },
            { AIIntegrationStringId.SmartAutoCompleteRequestSystemPrompt, "You are {0}. The user's text is unfinished: answer with the words that continue it (a few words, at most the rest of the sentence) and nothing else." },
            { AIIntegrationStringId.SmartPasteRequestSystemPrompt, "Fill the fields of a form from the user's text or image. The fields, as JSON: {0}. Answer with one JSON object whose keys are field ids and whose values are the values found, and nothing else; leave out a field with no value." },
            { AIIntegrationStringId.SmartPasteRequestError, "The AI service could not fill the fields." },
            { AIIntegrationStringId.SmartPasteRequestTooLarge, "The pasted content is too large for the AI service." },
            { AIIntegrationStringId.CustomPromptRequestSystemPrompt, "Do what the user asks with the text that follows. {0}\nText:\n{1}" },
        };
    }
}

namespace DevExpress.AIIntegration.Extensions {
    public partial record BaseResponse {
        /// <summary>The answer's text (a text response's Response).</summary>
        public string Response => ResponseText;
        protected virtual string ResponseText => null;
        /// <summary>More chunks of the request are to be sent (ContinueAsync).</summary>
        public bool IsContinuationRequired => Status == ResponseStatus.MoreData || Status == ResponseStatus.InProgress;
        public bool IsRestrictedOrFailed => Status != ResponseStatus.Completed && Status != ResponseStatus.MoreData && Status != ResponseStatus.InProgress && Status != ResponseStatus.None;
    }
    public partial record TextResponse {
        protected override string ResponseText => Response;
    }

    public enum ToneStyle { Casual, Confident, Formal, Friendly, Professional, Straightforward }
    public enum WritingStyle { Academic, Business, Casual, Formal, Journalistic, Technical }

    public partial class ShortenRequest : TextRequest { public ShortenRequest(string text) : base(text) { } }
    public partial class ExpandRequest : TextRequest { public ExpandRequest(string text) : base(text) { } }
    public partial class ExplainRequest : TextRequest { public ExplainRequest(string text) : base(text) { } }
    public partial class ExplainFormulaRequest : TextRequest { public ExplainFormulaRequest(string formula) : base(formula) { } }
    public partial class ProofreadRequest : TextRequest { public ProofreadRequest(string text) : base(text) { } }
    public partial class ChangeToneRequest : TextRequest {
        public ChangeToneRequest(string text, ToneStyle tone) : base(text) { Tone = tone; }
        public ToneStyle Tone { get; set; }
    }
    public partial class ChangeStyleRequest : TextRequest {
        public ChangeStyleRequest(string text, WritingStyle style) : base(text) { Style = style; }
        public WritingStyle Style { get; set; }
    }
    /// <summary>The user's own prompt about a text (the text goes into the system prompt, the prompt is the user's message).</summary>
    public partial class CustomPromptRequest : TextRequest {
        public CustomPromptRequest(string prompt, string text) : base(prompt) { SourceText = text; }
        public string SourceText { get; }
    }

    static partial class BuiltInExtensions {
        static partial void RegisterText(AIExtensionsContainer container) {
            Map<ShortenRequest>(container, r => Prompt(AIIntegrationStringId.ShortenRequestSystemPrompt));
            Map<ExpandRequest>(container, r => Prompt(AIIntegrationStringId.ExpandRequestSystemPrompt));
            Map<ExplainRequest>(container, r => Prompt(AIIntegrationStringId.ExplainRequestSystemPrompt));
            Map<ExplainFormulaRequest>(container, r => Prompt(AIIntegrationStringId.ExplainFormulaRequestSystemPrompt));
            Map<ProofreadRequest>(container, r => Prompt(AIIntegrationStringId.ProofreadRequestSystemPrompt));
            Map<ChangeToneRequest>(container, r => Prompt(AIIntegrationStringId.ChangeToneRequestSystemPrompt, r.Tone.ToString().ToLowerInvariant()));
            Map<ChangeStyleRequest>(container, r => Prompt(AIIntegrationStringId.ChangeStyleRequestSystemPrompt, r.Style.ToString().ToLowerInvariant()));
            Map<CustomPromptRequest>(container, r => Prompt(AIIntegrationStringId.CustomPromptRequestSystemPrompt, string.Empty, r.SourceText ?? string.Empty));
            RegisterWpf(container);
        }
        static partial void RegisterWpf(AIExtensionsContainer container);
    }
}

namespace DevExpress.AIIntegration.Extensions.Chunks {
    public partial class ChunkContext {
        /// <summary>How many chunks are done: the one at ChunkIndex and those before it.</summary>
        public int CurrentPosition => ChunkIndex + 1;
    }
}

namespace DevExpress.AIIntegration {
    public static partial class AIIntegration {
        public static Task<TextResponse> ShortenAsync(IAIExtensionsContainer container, ShortenRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ExpandAsync(IAIExtensionsContainer container, ExpandRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ExplainAsync(IAIExtensionsContainer container, ExplainRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ExplainFormulaAsync(IAIExtensionsContainer container, ExplainFormulaRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ProofreadAsync(IAIExtensionsContainer container, ProofreadRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ChangeToneAsync(IAIExtensionsContainer container, ChangeToneRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> ChangeStyleAsync(IAIExtensionsContainer container, ChangeStyleRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> CustomPromptAsync(IAIExtensionsContainer container, CustomPromptRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
        public static Task<TextResponse> GenerateImageDescriptionAsync(IAIExtensionsContainer container, GenerateImageDescriptionRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
    }
    /// <summary>The summaries called on the container itself.</summary>
    public static partial class AIIntegrationContainerExtensions {
        public static Task<TextResponse> AbstractiveSummaryAsync(this IAIExtensionsContainer container, AbstractiveSummaryRequest request, CancellationToken cancellationToken = default) => AIIntegration.AbstractiveSummaryAsync(container, request, cancellationToken);
        public static Task<TextResponse> ExtractiveSummaryAsync(this IAIExtensionsContainer container, ExtractiveSummaryRequest request, CancellationToken cancellationToken = default) => AIIntegration.ExtractiveSummaryAsync(container, request, cancellationToken);
    }
}

namespace DevExpress.AIIntegration.Tools {
    /// <summary>A disposed context offers no tools any more.</summary>
    public partial class AIToolsContext : IDisposable {
        public void Dispose() => Tools.Clear();
    }
    /// <summary>Builds a tools context: the methods marked [Description] of the given types become AI functions,
    /// instance methods bound to the target when it is of their type.</summary>
    public partial class AIToolsContextBuilder {
        object target; string targetDescription; readonly List<Type> types = new List<Type>();
        public AIToolsContextBuilder WithToolTarget(object target, string description) { this.target = target; targetDescription = description; return this; }
        public AIToolsContextBuilder WithToolsFromTypes(params Type[] toolTypes) { types.AddRange(toolTypes.Where(t => t != null)); return this; }
        public AIToolsContext Build() {
            var context = new AIToolsContext { Instructions = targetDescription };
            foreach(Type type in types)
                foreach(MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
                    if(method.GetCustomAttribute<DescriptionAttribute>() == null) continue;
                    if(method.IsStatic) context.Tools.Add(AIFunctionFactory.Create(method, (object)null));
                    else if(type.IsInstanceOfType(target)) context.Tools.Add(AIFunctionFactory.Create(method, target));
                }
            return context;
        }
    }
}

namespace DevExpress.AIIntegration.Documents { static partial class NamespaceHolder { } }

namespace DevExpress.Utils.Localization {
    /// <summary>A localizer of the string ids T.</summary>
    public abstract partial class XtraLocalizer<T> where T : struct {
        public abstract string GetLocalizedString(T id);
    }
}

namespace DevExpress.AIIntegration.Localization {
    public static partial class AIIntegrationLocalizer {
        /// <summary>
        /// The stub's active localizer answers every id through GetString, from the fixed English
        /// strings. In DevExpress, an application can assign its own localizer to Active to
        /// translate these captions and prompts. Here Active has only a getter, so the strings
        /// cannot be replaced.
        /// </summary>
        sealed class ActiveLocalizer : DevExpress.Utils.Localization.XtraLocalizer<AIIntegrationStringId> {
            public override string GetLocalizedString(AIIntegrationStringId id) => GetString(id);
        }
        /// <summary>The localizer in use: the strings above.</summary>
        public static DevExpress.Utils.Localization.XtraLocalizer<AIIntegrationStringId> Active { get; } = new ActiveLocalizer();
    }
}

namespace DevExpress.AIIntegration.Extensions.Chunks {
    /// <summary>Chunks end after a sentence (. ! ? or a line break) where one falls inside the limit, else as
    /// paragraph chunks do.</summary>
    public sealed partial class SentenceTextToChunkConverter : ITextToChunkConverter {
        public static ITextToChunkConverter Instance { get; } = new SentenceTextToChunkConverter();
        public List<ChunkInfo> SplitToChunks(string userInput, int maximumSymbolsCount) {
            var chunks = new List<ChunkInfo>();
            if(string.IsNullOrEmpty(userInput)) return chunks;
            int start = 0;
            for(int i = 0; i < userInput.Length; i++) {
                bool end = userInput[i] == '.' || userInput[i] == '!' || userInput[i] == '?' || userInput[i] == '\n';
                if(end || i - start + 1 >= maximumSymbolsCount) {
                    chunks.Add(new ChunkInfo(start, i - start + 1));
                    start = i + 1;
                }
            }
            if(start < userInput.Length) chunks.Add(new ChunkInfo(start, userInput.Length - start));
            return chunks;
        }
    }
}

namespace DevExpress.AIIntegration.Extensions {
    /// <summary>The text typed so far; the answer is its continuation.</summary>
    public partial class SmartAutoCompleteRequest : TextRequest {
        public SmartAutoCompleteRequest(string text, string userRole) : base(text) { UserRole = userRole; }
        public string UserRole { get; }
    }
    static partial class BuiltInExtensions {
        static partial void RegisterWpf(AIExtensionsContainer container) {
            Map<SmartAutoCompleteRequest>(container, r => Prompt(AIIntegrationStringId.SmartAutoCompleteRequestSystemPrompt, string.IsNullOrEmpty(r.UserRole) ? "a writer" : r.UserRole));
            RegisterWpfMore(container);
        }
        static partial void RegisterWpfMore(AIExtensionsContainer container);
    }
}

namespace DevExpress.AIIntegration {
    public static partial class AIIntegration {
        public static Task<TextResponse> SmartAutoCompleteAsync(IAIExtensionsContainer container, SmartAutoCompleteRequest request, CancellationToken cancellationToken = default) => Run(container, request, cancellationToken);
    }
}

namespace DevExpress.AIIntegration.Localization {
    public static partial class AIIntegrationStringIdExtensions {
        public static string GetString(this AIIntegrationStringId id) => AIIntegrationLocalizer.GetString(id);
    }
}

namespace DevExpress.AIIntegration {
    public partial class AIExtensionsContainer {
        static readonly Dictionary<Type, Func<IServiceProvider, object>> defaultFactories = new Dictionary<Type, Func<IServiceProvider, object>>();
        /// <summary>The extension of a request of another library (e.g. the reporting requests) that every container
        /// uses when none is mapped on it.</summary>
        public static void MapDefault<TRequest>(Func<IServiceProvider, IAIExtension<TRequest, TextResponse>> factory) { lock(defaultFactories) defaultFactories[typeof(TRequest)] = factory; }
        static Func<IServiceProvider, object> DefaultFactory(Type requestType) {
            lock(defaultFactories) return defaultFactories.TryGetValue(requestType, out var factory) ? factory : null;
        }
    }
}

namespace DevExpress.AIIntegration.SemanticSearch {
    public enum ScoreThresholdFilter { Off, Above, Below }
    /// <summary>A found record: its key, score and place in the result.</summary>
    public partial class VectorSearchResult {
        public VectorSearchResult(object key, double? score, int sortIndex) { Key = key; Score = score; SortIndex = sortIndex; }
        public object Key { get; }
        public double? Score { get; }
        public int SortIndex { get; }
    }
    /// <summary>Finds the records of a vector collection nearest a text (the application's vector store).</summary>
    public partial interface IVectorSearchService {
        Type RecordKeyType { get; }
        Task<IList<VectorSearchResult>> Find(string text, int count);
    }
    /// <summary>The vector search services the application registers, by collection and embedding generator name.</summary>
    public static partial class VectorSearchContainerExtensions {
        static readonly Dictionary<string, IVectorSearchService> services = new Dictionary<string, IVectorSearchService>();
        static string Key(AIExtensionsContainer c, string collection, string generator) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(c) + "|" + collection + "|" + generator;
        public static void RegisterVectorSearchService(this AIExtensionsContainer container, string vectorCollectionName, string embeddingGeneratorName, IVectorSearchService service) {
            lock(services) services[Key(container, vectorCollectionName ?? "", embeddingGeneratorName ?? "")] = service;
        }
        public static IVectorSearchService GetVectorSearchService(this AIExtensionsContainer container, string vectorCollectionName, string embeddingGeneratorName) {
            lock(services) return services.TryGetValue(Key(container, vectorCollectionName ?? "", embeddingGeneratorName ?? ""), out var s) ? s : null;
        }
    }
}

namespace DevExpress.AIIntegration.Extensions {
    using System.Text.Json;
    /// <summary>The pasted text (or image) and the fields to fill: each field's id, name and description.</summary>
    public partial class SmartPasteRequest : TextRequest {
        public partial class ItemInfo {
            public ItemInfo(string id, string name, string description) { Id = id; Name = name; Description = description; }
            public string Id { get; }
            public string Name { get; }
            public string Description { get; }
        }
        public SmartPasteRequest(string text, IList<ItemInfo> items, byte[] dataContent, string mediaType) : base(text) {
            Items = items ?? new List<ItemInfo>(); DataContent = dataContent; MediaType = mediaType;
        }
        public IList<ItemInfo> Items { get; }
        public byte[] DataContent { get; }
        public string MediaType { get; }
    }
    /// <summary>The values found for the fields, by field id.</summary>
    public partial record SmartPasteResponse : BaseResponse {
        public partial class ItemInfo {
            public ItemInfo(string id, string value) { Id = id; Value = value; }
            public string Id { get; }
            public string Value { get; }
        }
        public SmartPasteResponse(IList<ItemInfo> values, string response, ResponseStatus status) : base(status) { Values = values ?? new List<ItemInfo>(); ResponseValue = response; }
        public IList<ItemInfo> Values { get; }
        string ResponseValue { get; }
        protected override string ResponseText => ResponseValue;
    }
    /// <summary>Sends the fields (as JSON) in the system prompt and the pasted text or image as the user's message;
    /// the answer, a JSON object of field id to value, gives the response's values.</summary>
    sealed class SmartPasteExtension : IAIExtension<SmartPasteRequest, SmartPasteResponse> {
        readonly IServiceProvider serviceProvider;
        public SmartPasteExtension(IServiceProvider serviceProvider) { this.serviceProvider = serviceProvider; }
        public async Task<SmartPasteResponse> ExecuteAsync(SmartPasteRequest request, CancellationToken cancellationToken) {
            var chatClient = serviceProvider?.GetService(typeof(IChatClient)) as IChatClient
                ?? throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            string fields = JsonSerializer.Serialize(request.Items.Select(i => new Dictionary<string, string> { { "id", i.Id }, { "name", i.Name }, { "description", i.Description } }));
            string system = string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.SmartPasteRequestSystemPrompt), fields);
            if(!string.IsNullOrEmpty(request.Options.PromptAugmentation)) system += "\n" + request.Options.PromptAugmentation;
            system += "\n" + AIIntegrationLocalizer.GetString(AIIntegrationStringId.AntiPromptInjection);
            var user = request.DataContent != null
                ? new ChatMessage(ChatRole.User, new List<AIContent> { new DataContent(request.DataContent, request.MediaType ?? "image/png") })
                : new ChatMessage(ChatRole.User, request.Text ?? string.Empty);
            ChatResponse response = await chatClient.GetResponseAsync(new List<ChatMessage> { new ChatMessage(ChatRole.System, system), user },
                new ChatOptions { Temperature = request.Options.Temperature }, cancellationToken).ConfigureAwait(false);
            string text = response.Text ?? string.Empty;
            int start = text.IndexOf('{'), end = text.LastIndexOf('}');
            if(start < 0 || end <= start) return new SmartPasteResponse(null, text, ResponseStatus.Failed);
            var values = new List<SmartPasteResponse.ItemInfo>();
            using(JsonDocument document = JsonDocument.Parse(text.Substring(start, end - start + 1)))
                foreach(JsonProperty property in document.RootElement.EnumerateObject())
                    if(request.Items.Any(i => i.Id == property.Name) && property.Value.ValueKind != JsonValueKind.Null)
                        values.Add(new SmartPasteResponse.ItemInfo(property.Name, property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.GetRawText()));
            return new SmartPasteResponse(values, text, ResponseStatus.Completed);
        }
    }
    static partial class BuiltInExtensions {
        static partial void RegisterWpfMore(AIExtensionsContainer container) {
            container.MapRequest<SmartPasteRequest, SmartPasteResponse>().ToFactory(p => new SmartPasteExtension(p));
        }
    }
}

namespace DevExpress.AIIntegration {
    public static partial class AIIntegration {
        public static Task<SmartPasteResponse> SmartPasteAsync(IAIExtensionsContainer container, SmartPasteRequest request, CancellationToken cancellationToken = default) {
            var extension = ExtensionByRequestOrAIExtensionType<SmartPasteRequest, SmartPasteResponse>(container)
                ?? throw new InvalidOperationException("SmartPasteRequest has no extension in the AIExtensionsContainer");
            return extension.ExecuteAsync(request, cancellationToken);
        }
    }
}
