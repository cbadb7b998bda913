/*
 * Exercises AITextProcessing, the text service used by reporting, with a chat client whose answers
 * can be predicted from the prompt. Long text is handled over several calls. The first call
 * without a chunk position only reports how many chunks there are. The caller then asks for each
 * chunk in turn and passes the previous answer back. Short text is answered at once, and a failing
 * client turns into an unsuccessful response rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Reporting.Common.Services;
using Microsoft.Extensions.AI;
using Xunit;

namespace DevExpress.AIIntegration.Reporting.Common.Tests {
    /// <summary>Stands for the AI service: answers from the prompt it receives and keeps each request.</summary>
    sealed class PromptChatClient : IChatClient {
        public readonly List<List<ChatMessage>> Requests = new List<List<ChatMessage>>();
        /// <summary>
        /// When set, it is thrown after the request is recorded, so a failing call still counts in
        /// Requests.
        /// </summary>
        public Exception Failure;
        public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) {
            var list = messages.ToList();
            Requests.Add(list);
            if(Failure != null) throw Failure;
            string system = list.First(m => m.Role == ChatRole.System).Text;
            string user = list.Last(m => m.Role == ChatRole.User).Text;
            string answer;
            if(system.StartsWith("Translate the user's text into ")) {
                // 31 is the length of "Translate the user's text into ", and the language runs to
                // the first '.', so "into de-DE." gives "de-DE".
                string language = system.Substring(31, system.IndexOf('.') - 31);
                // The answer is "[de-DE]" plus the upper-cased user text: a seven-character prefix
                // that the test strips again.
                answer = "[" + language + "]" + user.ToUpperInvariant();
            }
            else if(system.Contains("quoting"))
                answer = "EXTRACT:" + user.Split('.')[0];
            else
                answer = "ABSTRACT:" + user.Length;
            return Task.FromResult(new ChatResponse(new ChatMessage(ChatRole.Assistant, answer)));
        }
        public IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public object GetService(Type serviceType, object serviceKey = null) => null;
        public void Dispose() { }
    }

    public class AITextProcessingTests {
        readonly PromptChatClient client = new PromptChatClient();
        readonly AITextProcessing processing;
        public AITextProcessingTests() {
            var container = new AIExtensionsContainerDefault();
            ((IAIServiceContainer)container).RegisterService<IChatClient>(client);
            processing = new AITextProcessing(container);
        }
        static string LongText() {
            var sb = new StringBuilder();
            // Appends paragraphs until the text reaches twice ChunkMaxLength, so it just passes
            // that length and needs three chunks.
            for(int i = 0; sb.Length < AIIntegration.ChunkMaxLength * 2; i++)
                sb.Append("Paragraph ").Append(i).Append(" of the report text.\n");
            return sb.ToString();
        }

        [Fact]
        public async Task Translate_long_text_is_driven_chunk_by_chunk_with_the_previous_answer() {
            string text = LongText();
            // A null chunk position only plans the work: no request is sent, ChunkIndex is -1 and
            // TotalChunks says how many calls follow.
            var first = await processing.TranslateTextAsync(text, "de-DE", null, null);
            Assert.True(first.Success && first.RequestAgain);
            Assert.Equal(-1, first.ChunkIndex);
            Assert.Equal(3, first.TotalChunks);
            Assert.Empty(client.Requests);

            var parts = new List<string>();
            string previous = null;
            for(int i = 0; i < first.TotalChunks; i++) {
                // Each call names its chunk and passes the last answer, which must reach the
                // client as an Assistant message.
                var response = await processing.TranslateTextAsync(text, "de-DE", i, previous);
                Assert.True(response.Success);
                Assert.Equal(i, response.ChunkIndex);
                // RequestAgain stays true until the last chunk.
                Assert.Equal(i < first.TotalChunks - 1, response.RequestAgain);
                Assert.StartsWith("[de-DE]", response.Text);
                if(previous != null)
                    Assert.Contains(client.Requests[i], m => m.Role == ChatRole.Assistant && m.Text == previous);
                parts.Add(response.Text.Substring(7));
                previous = response.Text;
            }
            // The stripped answers, joined, must equal the whole text upper-cased, so the chunks
            // cover it in order with nothing lost or repeated.
            Assert.Equal(text.ToUpperInvariant(), string.Concat(parts));
        }

        [Fact]
        public async Task Summarize_short_text_answers_at_once_in_the_chosen_mode() {
            var abstractive = await processing.SummarizeTextAsync("First sentence. Second one.", "en", SummarizationMode.Abstractive, null, null);
            Assert.True(abstractive.Success);
            Assert.False(abstractive.RequestAgain);
            // 27 is the length of the user text.
            Assert.Equal("ABSTRACT:27", abstractive.Text);
            var extractive = await processing.SummarizeTextAsync("First sentence. Second one.", "en", SummarizationMode.Extractive, null, null);
            Assert.Equal("EXTRACT:First sentence", extractive.Text);
            // The second request's first message is the system prompt, and it carries the answer
            // language.
            Assert.Contains("Answer in en.", client.Requests[1][0].Text);
        }

        [Fact]
        public async Task A_failing_service_gives_an_unsuccessful_response_with_its_message() {
            client.Failure = new InvalidOperationException("service down");
            var response = await processing.TranslateTextAsync("Hello", "fr", null, null);
            Assert.False(response.Success);
            Assert.False(response.RequestAgain);
            // The exception's message lands in ErrorMessage, and no further call is requested.
            Assert.Equal("service down", response.ErrorMessage);
        }

        [Fact]
        public async Task A_chunk_position_past_the_last_chunk_fails() {
            // LongText makes three chunks, so position 9 fails before any request is sent.
            var response = await processing.TranslateTextAsync(LongText(), "fr", 9, null);
            Assert.False(response.Success);
            Assert.Empty(client.Requests);
        }
    }
}
