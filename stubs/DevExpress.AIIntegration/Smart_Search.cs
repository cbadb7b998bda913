// Stand-in members (outside suite's AI-integration core, not to be had here) that part 009's smart search and smart
// paste call: the formatting hints smart paste adds to a field's description, and
// the smart search request (the typed text and the items to search, each with its id, name and description) and its
// response (the matching items). The request runs for real: its system prompt lists the items as JSON and it goes with
// the typed text to the IChatClient registered in the container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Extensions {
    /// <summary>The text typed in a search box and the items to search.</summary>
    public partial class SmartSearchRequest : TextRequest {
        public partial class ItemInfo {
            public ItemInfo(string id, string name, string description) { Id = id; Name = name; Description = description; }
            public string Id { get; }
            public string Name { get; }
            public string Description { get; }
        }
        public SmartSearchRequest(string text, IList<ItemInfo> items) : base(text) { Items = items ?? new List<ItemInfo>(); }
        public IList<ItemInfo> Items { get; }
    }
    /// <summary>The items that match the search: each one's id and the value (name) it was found under.</summary>
    public partial record SmartSearchResponse : BaseResponse {
        public partial class ItemInfo {
            public ItemInfo(string id, string value) { Id = id; Value = value; }
            public string Id { get; }
            public string Value { get; }
        }
        public SmartSearchResponse(IList<ItemInfo> items, string response, ResponseStatus status) : base(status) { Items = items ?? new List<ItemInfo>(); ResponseValue = response; }
        public IList<ItemInfo> Items { get; }
        string ResponseValue { get; }
        protected override string ResponseText => ResponseValue;
    }
    /// <summary>Sends the items (as JSON) in the system prompt and the typed text as the user's message; the answer, a
    /// JSON array of item ids, gives the matching items.</summary>
    sealed class SmartSearchExtension : IAIExtension<SmartSearchRequest, SmartSearchResponse> {
        const string SystemPrompt = "Find the items that match what the user is looking for. The items, as JSON: {0}. Answer with one JSON array of the ids of the matching items, best first, and nothing else; answer [] when none matches.";
        readonly IServiceProvider serviceProvider;
        public SmartSearchExtension(IServiceProvider serviceProvider) { this.serviceProvider = serviceProvider; }
        public async Task<SmartSearchResponse> ExecuteAsync(SmartSearchRequest request, CancellationToken cancellationToken) {
            var chatClient = serviceProvider?.GetService(typeof(IChatClient)) as IChatClient
                ?? throw new InvalidOperationException("No IChatClient is registered in the AIExtensionsContainer.");
            string items = JsonSerializer.Serialize(request.Items.Select(i => new Dictionary<string, string> { { "id", i.Id }, { "name", i.Name }, { "description", i.Description } }));
            string system = string.Format(SystemPrompt, items);
            if(!string.IsNullOrEmpty(request.Options.PromptAugmentation)) system += "\n" + request.Options.PromptAugmentation;
            system += "\n" + Localization.AIIntegrationLocalizer.GetString(Localization.AIIntegrationStringId.AntiPromptInjection);
            ChatResponse response = await chatClient.GetResponseAsync(new List<ChatMessage> { new ChatMessage(ChatRole.System, system), new ChatMessage(ChatRole.User, request.Text ?? string.Empty) },
                new ChatOptions { Temperature = request.Options.Temperature }, cancellationToken).ConfigureAwait(false);
            string text = response.Text ?? string.Empty;
            int start = text.IndexOf('['), end = text.LastIndexOf(']');
            if(start < 0 || end <= start) return new SmartSearchResponse(null, text, ResponseStatus.Failed);
            var found = new List<SmartSearchResponse.ItemInfo>();
            using(JsonDocument document = JsonDocument.Parse(text.Substring(start, end - start + 1)))
                foreach(JsonElement element in document.RootElement.EnumerateArray()) {
                    string id = element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
                    SmartSearchRequest.ItemInfo item = request.Items.FirstOrDefault(i => i.Id == id);
                    if(item != null) found.Add(new SmartSearchResponse.ItemInfo(item.Id, item.Name ?? item.Id));
                }
            return new SmartSearchResponse(found, text, ResponseStatus.Completed);
        }
    }
}

namespace DevExpress.AIIntegration.Localization {
    public static partial class AIIntegrationLocalizer {
        static AIIntegrationLocalizer() {
            lock(strings) strings[AIIntegrationStringId.SmartPasteFormattingPromptSelection] = "Answer with the number of one of these options: {0}.";
        }
    }
}

namespace DevExpress.AIIntegration.Extensions {
    /// <summary>The hint that tells the AI how to write a field's value, so that the editor can parse it back.</summary>
    public static partial class SmartPasteFormattingHelper {
        public static string GetFormattingPrompt(Type valueType) {
            Type type = Nullable.GetUnderlyingType(valueType) ?? valueType;
            if(type == typeof(DateTime)) return "Answer a date (and time) as yyyy-MM-ddTHH:mm:ss.";
            if(type == typeof(bool)) return "Answer true or false.";
            return string.Empty;
        }
        /// <summary>The description, then the hint; either may be empty.</summary>
        public static string GetDescriptionWithFormattingPrompt(string description, string formattingPrompt) =>
            string.Join(" ", new[] { description, formattingPrompt }.Where(s => !string.IsNullOrEmpty(s)));
    }
}

namespace DevExpress.AIIntegration {
    public static partial class AIIntegration {
        /// <summary>Runs the extension mapped to SmartSearchRequest, or the built-in one over the container's chat client.</summary>
        public static Task<SmartSearchResponse> SmartSearchAsync(IAIExtensionsContainer container, SmartSearchRequest request, CancellationToken cancellationToken = default) {
            var extension = ExtensionByRequestOrAIExtensionType<SmartSearchRequest, SmartSearchResponse>(container)
                ?? new SmartSearchExtension(container);
            return extension.ExecuteAsync(request, cancellationToken);
        }
    }
}
