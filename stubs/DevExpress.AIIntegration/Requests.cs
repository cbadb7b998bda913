// Stand-in (outside suite's AI-integration core, not to be had here): requests, responses and the extension
// that turns a text request into chat messages, calls the registered IChatClient and reads its answer,
// chunk by chunk where the text is longer than AIIntegration.ChunkMaxLength.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Services.Chat;
using Microsoft.Extensions.AI;
using DevExpress.AIIntegration.Extensions;

namespace DevExpress.AIIntegration {
    /// <summary>Default is abstractive.</summary>
    public enum SummarizationMode { Abstractive, Extractive, Default = Abstractive, DefaultMode = Abstractive }
}

namespace DevExpress.AIIntegration.Extensions {
    public interface IAIExtension<TRequest, TResponse> {
        Task<TResponse> ExecuteAsync(TRequest request, CancellationToken cancellationToken);
    }

    /// <summary>Finish is Completed: the last (or only) part of an answer.</summary>
    public enum ResponseStatus {
        None, Completed, InProgress, MoreData, Ongoing, PartlyFailed, Failed, Fatal, NotCompleted, Cancelled, OperationCanceled,
        TokenLimitExceeded, InputTooLong, PayloadTooLarge, SensitiveContent, RestrictedResponse, InternalServerError, NetworkError,
        TooManyRequests, InvalidRequest, MissingApiKey, ChunkedWithInvalidOrder,
        Finish = Completed
    }
    /// <summary>How a text longer than one chunk is sent: one request per chunk, or all chunks in one request.</summary>
    public enum ChunkRequestStrategy { Sequential, MergeAll }

    public partial class RequestOptions {
        public float? Temperature { get; set; }
        public string PromptAugmentation { get; set; }
    }
    public partial class TextRequestOptions : RequestOptions {
        /// <summary>Splits the text into chunks; the paragraph converter when null.</summary>
        public ITextToChunkConverter CustomConverter { get; set; }
        /// <summary>Set by a caller that sends the chunks itself: only the chunk at its position is processed.</summary>
        public ChunkContext ChunkContext { get; set; }
    }

    public abstract partial class BaseRequest {
        RequestOptions options;
        protected virtual RequestOptions CreateRequestOptions() => new RequestOptions();
        protected RequestOptions OptionsCore => options ??= CreateRequestOptions();
    }
    public partial class TextRequest : BaseRequest {
        public TextRequest(string text) { Text = text; }
        public string Text { get; }
        protected override RequestOptions CreateRequestOptions() => new TextRequestOptions();
        public TextRequestOptions Options => (TextRequestOptions)OptionsCore;
    }
    public partial class TranslateRequest : TextRequest {
        public TranslateRequest(string text, string language) : base(text) { Language = language; }
        public string Language { get; set; }
    }
    public partial class AbstractiveSummaryRequest : TextRequest {
        public AbstractiveSummaryRequest(string text) : base(text) { }
        public string Language { get; set; }
    }
    public partial class ExtractiveSummaryRequest : TextRequest {
        public ExtractiveSummaryRequest(string text) : base(text) { }
        public string Language { get; set; }
    }

    public abstract partial record BaseResponse {
        protected BaseResponse(ResponseStatus status) { Status = status; }
        public ResponseStatus Status { get; internal set; }
        public bool IsCompleted => Status == ResponseStatus.Completed;
    }
    public partial record TextResponse : BaseResponse {
        internal Func<Task<TextResponse>> Next;
        public TextResponse(string Response, ResponseStatus Status) : base(Status) { this.Response = Response; }
        public TextResponse(ChatResponse chatResponse) : base(ResponseStatus.Completed) { Response = chatResponse?.Text; }
        public string Response { get; internal set; }
        public ChunkContext ChunkContext { get; internal set; }
        /// <summary>Processes the next chunk of a chunked request; this response then holds its answer and status.</summary>
        public async Task ContinueAsync() {
            if(Next == null) { Status = ResponseStatus.Completed; return; }
            TextResponse next = await Next().ConfigureAwait(false);
            Response = next.Response;
            Status = next.Status;
            ChunkContext = next.ChunkContext;
            Next = next.Next;
        }
    }

    /// <summary>Builds the chat request of a text request (system prompt, augmentation, anti-injection prompt,
    /// the text or its chunk), sends it to the IChatClient that the service provider holds and reads the answer.</summary>
    public abstract partial class ChangeTextExtensionBase<TRequest, TResponse> : IAIExtension<TRequest, TResponse>
        where TRequest : TextRequest where TResponse : TextResponse {
        protected ChangeTextExtensionBase(IServiceProvider serviceProvider) { ServiceProvider = serviceProvider; }
        protected IServiceProvider ServiceProvider { get; }
        protected abstract TResponse GetResponse(ChatResponse chatResponse);
        protected abstract string GetSystemPrompt(TRequest request);
        protected abstract TResponse CreateChunkedResponse();
        protected virtual string GetAntiPromptInjectionPrompt(TRequest request) => AIIntegrationLocalizer.GetString(AIIntegrationStringId.AntiPromptInjection);
        protected virtual ChunkRequestStrategy ChunkRequestStrategy => ChunkRequestStrategy.Sequential;
        protected virtual void ConfigureDefaultRequestParameters(ChatMessageRequest chatRequest, TRequest request) {
            chatRequest.Options.Temperature = request.Options.Temperature;
        }

        public Task<TResponse> ExecuteAsync(TRequest request, CancellationToken cancellationToken) {
            string text = request.Text ?? string.Empty;
            ChunkContext context = request.Options.ChunkContext;
            if(context != null) {
                if(context.Chunks == null || context.ChunkIndex < 0 || context.ChunkIndex >= context.Chunks.Count)
                    return Task.FromResult(CreateChunkedResponse());
                return SendChunkAsync(request, text, context.Chunks, context.ChunkIndex, context.PrevResponse, ResponseStatus.InProgress, context, cancellationToken);
            }
            ITextToChunkConverter converter = request.Options.CustomConverter ?? ParagraphTextToChunkConverter.Instance;
            List<ChunkInfo> chunks = converter.SplitToChunks(text, AIIntegration.ChunkMaxLength);
            if(ChunkRequestStrategy == ChunkRequestStrategy.MergeAll || chunks == null || chunks.Count <= 1)
                return SendAsync(request, text, null, ResponseStatus.Completed, cancellationToken);
            return SendChunkAsync(request, text, chunks, 0, null, ResponseStatus.MoreData, null, cancellationToken);
        }

        /// <summary>A chunk before the last answers with moreStatus; with no caller's context the response goes on
        /// to the next chunk on ContinueAsync.</summary>
        async Task<TResponse> SendChunkAsync(TRequest request, string text, List<ChunkInfo> chunks, int index, string previous, ResponseStatus moreStatus, ChunkContext context, CancellationToken cancellationToken) {
            bool last = index == chunks.Count - 1;
            TResponse response = await SendAsync(request, ChunkText(text, chunks[index]), previous, last ? ResponseStatus.Completed : moreStatus, cancellationToken).ConfigureAwait(false);
            response.ChunkContext = context ?? new ChunkContext(index, chunks, previous);
            if(!last && context == null) {
                string answer = response.Response;
                response.Next = async () => await SendChunkAsync(request, text, chunks, index + 1, answer, moreStatus, null, cancellationToken).ConfigureAwait(false);
            }
            return response;
        }

        /// <summary>A chunk of a JSON array is sent as an array of its own.</summary>
        static string ChunkText(string text, ChunkInfo chunk) {
            string part = text.Substring(chunk.StartIndex, chunk.Length);
            if(text.TrimStart().StartsWith("[") && !part.TrimStart().StartsWith("["))
                part = "[" + part + "]";
            return part;
        }

        async Task<TResponse> SendAsync(TRequest request, string text, string previous, ResponseStatus status, CancellationToken cancellationToken) {
            cancellationToken.ThrowIfCancellationRequested();
            var chatClient = ServiceProvider?.GetService(typeof(IChatClient)) as IChatClient;
            if(chatClient == null)
                throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            ChatMessageRequest chatRequest = new ChatMessageRequest();
            string system = GetSystemPrompt(request);
            if(!string.IsNullOrEmpty(request.Options.PromptAugmentation))
                system += "\n" + request.Options.PromptAugmentation;
            string antiInjection = GetAntiPromptInjectionPrompt(request);
            if(!string.IsNullOrEmpty(antiInjection))
                system += "\n" + antiInjection;
            chatRequest.Messages.Add(new ChatMessage(ChatRole.System, system));
            if(!string.IsNullOrEmpty(previous))
                chatRequest.Messages.Add(new ChatMessage(ChatRole.Assistant, previous));
            chatRequest.Messages.Add(new ChatMessage(ChatRole.User, text));
            ConfigureDefaultRequestParameters(chatRequest, request);
            ChatResponse chatResponse = await chatClient.GetResponseAsync(chatRequest.Messages, chatRequest.Options, cancellationToken).ConfigureAwait(false);
            TResponse response = GetResponse(chatResponse);
            response.Status = status;
            return response;
        }
    }

    public abstract partial class ChangeTextExtension<TRequest> : ChangeTextExtensionBase<TRequest, TextResponse> where TRequest : TextRequest {
        protected ChangeTextExtension(IServiceProvider serviceProvider) : base(serviceProvider) { }
        protected override TextResponse GetResponse(ChatResponse chatResponse) => new TextResponse(chatResponse);
        protected override TextResponse CreateChunkedResponse() => new TextResponse(string.Empty, ResponseStatus.ChunkedWithInvalidOrder);
    }

    /// <summary>A built-in request: its system prompt comes from the localizer, filled by the request.</summary>
    sealed class PromptExtension<TRequest> : ChangeTextExtension<TRequest> where TRequest : TextRequest {
        readonly Func<TRequest, string> prompt;
        public PromptExtension(IServiceProvider serviceProvider, Func<TRequest, string> prompt) : base(serviceProvider) { this.prompt = prompt; }
        protected override string GetSystemPrompt(TRequest request) => prompt(request);
    }

    static partial class BuiltInExtensions {
        static string Prompt(AIIntegrationStringId id, params object[] args) => string.Format(AIIntegrationLocalizer.GetString(id), args);
        static string LanguageOf(string language) => string.IsNullOrEmpty(language) ? string.Empty : " " + Prompt(AIIntegrationStringId.AnswerInLanguage, language);
        static void Map<TRequest>(AIExtensionsContainer container, Func<TRequest, string> prompt) where TRequest : TextRequest
            => container.MapRequest<TRequest>().ToFactory(p => new PromptExtension<TRequest>(p, prompt));
        internal static void Register(AIExtensionsContainer container) {
            Map<TranslateRequest>(container, r => Prompt(AIIntegrationStringId.TranslateRequestSystemPrompt, r.Language));
            Map<AbstractiveSummaryRequest>(container, r => Prompt(AIIntegrationStringId.AbstractiveSummaryRequestSystemPrompt) + LanguageOf(r.Language));
            Map<ExtractiveSummaryRequest>(container, r => Prompt(AIIntegrationStringId.ExtractiveSummaryRequestSystemPrompt) + LanguageOf(r.Language));
            RegisterMore(container);
        }
        static partial void RegisterMore(AIExtensionsContainer container);
    }
}

namespace DevExpress.AIIntegration.Services.Chat {
    public partial class ChatMessageRequest {
        public IList<ChatMessage> Messages { get; } = new List<ChatMessage>();
        public ChatOptions Options { get; } = new ChatOptions();
    }
}

namespace DevExpress.AIIntegration.Extensions {
    public partial record TextResponse {
        public static implicit operator string(TextResponse response) => response?.Response;
    }
    /// <summary>An image, as base64 text, to describe.</summary>
    public partial class GenerateImageDescriptionRequest : TextRequest {
        public GenerateImageDescriptionRequest(string imageBase64) : base(imageBase64) { }
    }
    /// <summary>Sends the image itself (as image content) with the description prompt.</summary>
    sealed class ImageDescriptionExtension : IAIExtension<GenerateImageDescriptionRequest, TextResponse> {
        readonly IServiceProvider serviceProvider;
        public ImageDescriptionExtension(IServiceProvider serviceProvider) { this.serviceProvider = serviceProvider; }
        public async Task<TextResponse> ExecuteAsync(GenerateImageDescriptionRequest request, CancellationToken cancellationToken) {
            var chatClient = serviceProvider?.GetService(typeof(IChatClient)) as IChatClient
                ?? throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            string system = AIIntegrationLocalizer.GetString(AIIntegrationStringId.GenerateImageDescriptionSystemPrompt);
            if(!string.IsNullOrEmpty(request.Options.PromptAugmentation))
                system += "\n" + request.Options.PromptAugmentation;
            var messages = new List<ChatMessage> {
                new ChatMessage(ChatRole.System, system),
                new ChatMessage(ChatRole.User, new List<AIContent> { new DataContent(Convert.FromBase64String(request.Text), "image/png") })
            };
            var response = await chatClient.GetResponseAsync(messages, new ChatOptions { Temperature = request.Options.Temperature }, cancellationToken).ConfigureAwait(false);
            return new TextResponse(response);
        }
    }
    static partial class BuiltInExtensions {
        static partial void RegisterMore(AIExtensionsContainer container) {
            container.MapRequest<GenerateImageDescriptionRequest>().ToFactory(p => new ImageDescriptionExtension(p));
            RegisterText(container);
        }
        static partial void RegisterText(AIExtensionsContainer container);
    }
}

namespace DevExpress.AIIntegration {
    public static partial class AIIntegration {
        public static IAIExtension<GenerateImageDescriptionRequest, TextResponse> CreateGenerateImageDescriptionExtension(IAIExtensionsContainer container, string name = null)
            => ExtensionByRequestOrAIExtensionType<GenerateImageDescriptionRequest>(container, name);
    }
}

namespace DevExpress.AIIntegration.Tools {
    /// <summary>Instructions and tools that requests of a container may use.</summary>
    public partial class AIToolsContext {
        public string Instructions { get; set; }
        public IList<AITool> Tools { get; } = new List<AITool>();
    }
    public partial class AIToolsContextContainer {
        readonly List<AIToolsContext> contexts = new List<AIToolsContext>();
        public void Add(AIToolsContext context) { lock(contexts) contexts.Add(context); }
        public IReadOnlyList<AIToolsContext> Contexts { get { lock(contexts) return contexts.ToArray(); } }
    }
}
