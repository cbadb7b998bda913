/*
 * Checks the smart paste path. The service sends the target fields with their descriptions, plus
 * the pasted text, to the chat client registered on the shared desktop container. It then turns
 * the JSON the client returns into values. The client answers with a fixed JSON object, so the
 * test can check which keys become values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using Microsoft.Extensions.AI;
using Xunit;

namespace DevExpress.AIIntegration.Wpf.Tests {
    /// <summary>Stands for the AI service: answers with a fixed text and keeps each request.</summary>
    sealed class FixedAnswerChatClient : IChatClient {
        readonly string answer;
        public readonly List<List<ChatMessage>> Requests = new List<List<ChatMessage>>();
        public FixedAnswerChatClient(string answer) { this.answer = answer; }
        public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) {
            Requests.Add(messages.ToList());
            return Task.FromResult(new ChatResponse(new ChatMessage(ChatRole.Assistant, answer)));
        }
        public IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public object GetService(Type serviceType, object serviceKey = null) => null;
        public void Dispose() { }
    }

    public class SmartPasteRequestServiceTests {
        /// <summary>The service SmartPasteBehavior sends its request through (internal to the part).</summary>
        static ISmartPasteRequestService CreateService() =>
            (ISmartPasteRequestService)Activator.CreateInstance(typeof(ISmartPasteRequestService).Assembly.GetType("DevExpress.AIIntegration.Wpf.Internal.DefaultSmartPasteRequestService"), true);

        [Fact]
        public async Task Smart_paste_sends_the_fields_with_the_text_to_the_registered_client_and_returns_its_values() {
            // The answer holds one key that matches no requested field; only Name and Born come
            // back, in the fields' order, with the date string passed through unchanged.
            var client = new FixedAnswerChatClient("{\"Name\": \"Ada Lovelace\", \"Born\": \"1815-12-10\", \"Unknown\": \"x\"}");
            // Registers on the static Default container, which the service built below reaches
            // without being handed one.
            AIExtensionsContainerDesktop.Default.RegisterChatClient(client);
            var items = new List<SmartPasteRequest.ItemInfo> {
                new SmartPasteRequest.ItemInfo("Name", "Full name", "Name of the person"),
                new SmartPasteRequest.ItemInfo("Born", "Birth date", "Answer a date"),
            };

            SmartPasteResponse response = await CreateService().SmartPasteAsync(new SmartPasteRequest("Ada Lovelace, born 10 Dec 1815", items, null, null));

            Assert.Equal(ResponseStatus.Completed, response.Status);
            Assert.Equal(new[] { "Name=Ada Lovelace", "Born=1815-12-10" }, response.Values.Select(v => v.Id + "=" + v.Value));
            var request = Assert.Single(client.Requests);
            // Field descriptions go into the system prompt, and the pasted text is sent unchanged
            // as the last user message.
            Assert.Contains("Name of the person", request.First(m => m.Role == ChatRole.System).Text);
            Assert.Equal("Ada Lovelace, born 10 Dec 1815", request.Last(m => m.Role == ChatRole.User).Text);
        }
    }
}
