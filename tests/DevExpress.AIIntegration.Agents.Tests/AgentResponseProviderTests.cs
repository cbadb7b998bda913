/*
 * Tests AsIChatResponseProvider on a ChatClientAgent built over PromptChatClient, whose answer is
 * "echo:" followed by the user texts it received, joined by '|'. The echo shows which turns
 * reached the client. With no conversation id the whole history goes, and with a conversation id
 * or a session only the last user message. A session that already saw a turn keeps it, so only the
 * new turn is added. Text gathers the updates into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Agents;
using DevExpress.AIIntegration.Chat;
using Microsoft.Agents.AI;
using Microsoft.Extensions.AI;
using Xunit;

namespace DevExpress.AIIntegration.Agents.Tests {
    /// <summary>Stands for the AI service: answers with the user texts it received, joined.</summary>
    sealed class PromptChatClient : IChatClient {
        /// <summary>
        /// Only User messages count; for Conversation this yields "echo:first|second".
        /// </summary>
        static string Answer(IEnumerable<ChatMessage> messages) => "echo:" + string.Join("|", messages.Where(m => m.Role == ChatRole.User).Select(m => m.Text));
        public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default)
            => Task.FromResult(new ChatResponse(new ChatMessage(ChatRole.Assistant, Answer(messages))));
        public async IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, [EnumeratorCancellation] CancellationToken cancellationToken = default) {
            // Splitting on ':' gives "echo" and "first|second". Each goes out as its own update
            // with ';' appended, so the joined stream reads "echo;first|second;".
            foreach(string word in Answer(messages).Split(':')) {
                // Task.Yield makes each update complete asynchronously instead of all in one
                // synchronous pass.
                await Task.Yield();
                yield return new ChatResponseUpdate(ChatRole.Assistant, word + ";");
            }
        }
        public object GetService(Type serviceType, object serviceKey = null) => null;
        public void Dispose() { }
    }

    public class AgentResponseProviderTests {
        readonly AIAgent agent = new ChatClientAgent(new PromptChatClient());
        static readonly ChatMessage[] Conversation = {
            new ChatMessage(ChatRole.User, "first"), new ChatMessage(ChatRole.Assistant, "echo:first"), new ChatMessage(ChatRole.User, "second") };
        /// <summary>
        /// Concatenates the text of every update in order, for both buffered and streamed
        /// responses.
        /// </summary>
        static async Task<string> Text(IAsyncEnumerable<ChatResponseUpdate> updates) {
            var parts = new List<string>();
            await foreach(var update in updates) parts.Add(update.Text);
            return string.Concat(parts);
        }

        [Fact]
        public async Task The_agent_answers_a_buffered_request() {
            IChatResponseProvider provider = agent.AsIChatResponseProvider();
            Assert.Equal("echo:first|second", await Text(provider.GetResponseAsync(Conversation, null)));
        }

        [Fact]
        public async Task With_a_conversation_id_or_a_session_only_the_new_turn_goes() {
            // With conversation id "c1" and no session, only "second" reaches the client.
            Assert.Equal("echo:second", await Text(agent.AsIChatResponseProvider().GetResponseAsync(Conversation, "c1")));
            AgentSession session = await agent.CreateSessionAsync();
            Assert.Equal("echo:second", await Text(agent.AsIChatResponseProvider(session).GetResponseAsync(Conversation, "c1")));
        }

        [Fact]
        public async Task A_session_keeps_the_earlier_turns_so_they_are_not_sent_twice() {
            AgentSession session = await agent.CreateSessionAsync();
            IChatResponseProvider provider = agent.AsIChatResponseProvider(session);
            Assert.Equal("echo:first", await Text(provider.GetResponseAsync(Conversation.Take(1), "c1")));
            // The session already holds "first" and its answer from the previous call, so only
            // "second" is new. Had the history been sent again, the echo would read
            // first|first|second.
            Assert.Equal("echo:first|second", await Text(provider.GetResponseAsync(Conversation, "c1")));
        }

        [Fact]
        public async Task The_agent_streams_its_answer() {
            Assert.Equal("echo;first|second;", await Text(agent.AsIChatResponseProvider().GetStreamingResponseAsync(Conversation, null)));
        }
    }
}
