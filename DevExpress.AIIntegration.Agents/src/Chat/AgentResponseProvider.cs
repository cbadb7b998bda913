/*
 * Connects an agent to the chat provider pipeline, running it with the stored session and run
 * options on each request. Buffered requests await the complete run and replay it as chat response
 * updates, while streaming requests convert the agent's update stream directly.
 */
using DevExpress.AIIntegration.Chat;
using Microsoft.Agents.AI;
using Microsoft.Extensions.AI;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DevExpress.AIIntegration.Chat {
    sealed class AgentResponseProvider : ChatResponseProvider {
        readonly AIAgent aiAgent;
        readonly AgentSession? agentSession;
        readonly AgentRunOptions? agentRunOptions;
        public AgentResponseProvider(AIAgent aiAgent, AgentSession? agentSession = null, AgentRunOptions? agentRunOptions = null) {
            // Only the agent is required; a null session or null options are kept and passed to
            // every run unchanged.
            this.aiAgent = aiAgent ?? throw new ArgumentNullException(nameof(aiAgent));
            this.agentSession = agentSession;
            this.agentRunOptions = agentRunOptions;
        }
        /// <summary>
        /// A session keeps its own history, so earlier messages are not resent when one is set.
        /// </summary>
        protected override bool AllowRecentMessages(string conversationId) =>
            base.AllowRecentMessages(conversationId) && agentSession == null;
        protected override async IAsyncEnumerable<ChatResponseUpdate> GetBufferedResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, [EnumeratorCancellation] CancellationToken cancellationToken) {
            // The whole run finishes before the first update is yielded, so callers receive
            // nothing until the agent completes.
            var response = await aiAgent.RunAsync(messages, agentSession, agentRunOptions, cancellationToken).ConfigureAwait(false);
            var chatResponse = response.AsChatResponse();
            foreach(var update in chatResponse.ToChatResponseUpdates())
                yield return update;
        }
        /// <summary>
        /// Each agent update is converted and passed on as it arrives, with no buffering.
        /// </summary>
        protected override IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseCoreAsync(IEnumerable<ChatMessage> messages, string conversationId, CancellationToken cancellationToken) =>
            aiAgent.RunStreamingAsync(messages, agentSession, agentRunOptions, cancellationToken).AsChatResponseUpdatesAsync();
    }
}
