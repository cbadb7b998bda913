// Stand-in (outside suite's AI-integration core, not to be had here): the response provider that chat
// components ask for an answer, buffered or streamed, and the one that hands the messages to an IChatClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Chat {
    public partial interface IChatResponseProvider {
        IAsyncEnumerable<ChatResponseUpdate> GetResponseAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken = default);
        IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken = default);
    }

    /// <summary>Where the service keeps the conversation (a conversation id is given), only the messages after the
    /// last answer are sent, unless AllowRecentMessages lets the earlier ones through.</summary>
    public abstract partial class ChatResponseProvider : IChatResponseProvider {
        protected virtual bool AllowRecentMessages(string conversationId) => string.IsNullOrEmpty(conversationId);
        protected abstract IAsyncEnumerable<ChatResponseUpdate> GetBufferedResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken);
        protected abstract IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken);

        IEnumerable<ChatMessage> Select(IEnumerable<ChatMessage> messages, string conversationId) {
            List<ChatMessage> list = (messages ?? Enumerable.Empty<ChatMessage>()).ToList();
            if(AllowRecentMessages(conversationId))
                return list;
            int lastAnswer = list.FindLastIndex(m => m.Role == ChatRole.Assistant);
            return list.Skip(lastAnswer + 1).ToList();
        }
        public IAsyncEnumerable<ChatResponseUpdate> GetResponseAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken = default)
            => GetBufferedResponseCoreAsync(Select(messages, conversationId), conversationId, cancellationToken);
        public IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken = default)
            => GetStreamingResponseCoreAsync(Select(messages, conversationId), conversationId, cancellationToken);
    }

    public partial class ChatClientResponseProvider : ChatResponseProvider {
        readonly IChatClient chatClient;
        public ChatClientResponseProvider(IChatClient chatClient) { this.chatClient = chatClient ?? throw new ArgumentNullException(nameof(chatClient)); }
        ChatOptions Options(string conversationId) => string.IsNullOrEmpty(conversationId) ? null : new ChatOptions { ConversationId = conversationId };
        protected override async IAsyncEnumerable<ChatResponseUpdate> GetBufferedResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, [EnumeratorCancellation] CancellationToken cancellationToken) {
            ChatResponse response = await chatClient.GetResponseAsync(messages, Options(conversationId), cancellationToken).ConfigureAwait(false);
            foreach(var update in response.ToChatResponseUpdates())
                yield return update;
        }
        protected override IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken)
            => chatClient.GetStreamingResponseAsync(messages, Options(conversationId), cancellationToken);
    }

    public static partial class ChatClientResponseProviderExtensions {
        public static IChatResponseProvider AsIChatResponseProvider(this IChatClient chatClient) => new ChatClientResponseProvider(chatClient);
    }
}
