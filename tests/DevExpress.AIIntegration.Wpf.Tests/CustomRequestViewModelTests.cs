/*
 * Drives CustomRequestViewModel through a request service that sends the typed prompt and the
 * control's text to a chat client that reverses the user message. Generate sends the request and
 * moves the state to Result with the answer in Output. ReplaceCommand then hands that answer out
 * through ResultReady. A prompt too long for one request goes in chunks, with ProceedCommand
 * sending the rest, and the answers are joined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using Microsoft.Extensions.AI;
using Xunit;

namespace DevExpress.AIIntegration.Wpf.Tests {
    /// <summary>Stands for the AI service: answers with the user's message reversed and keeps each request.</summary>
    sealed class EchoChatClient : IChatClient {
        public readonly List<List<ChatMessage>> Requests = new List<List<ChatMessage>>();
        public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) {
            var list = messages.ToList();
            Requests.Add(list);
            string user = list.Last(m => m.Role == ChatRole.User).Text;
            // Reversing lets each answer tell which user text it came from: "make it polite" gives
            // "etilop ti ekam".
            return Task.FromResult(new ChatResponse(new ChatMessage(ChatRole.Assistant, new string(user.Reverse().ToArray()))));
        }
        public IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions options = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public object GetService(Type serviceType, object serviceKey = null) => null;
        public void Dispose() { }
    }

    /// <summary>The request service CustomRequestBehavior builds: the prompt typed in the window about the control's text.</summary>
    sealed class CustomPromptService : BaseRequestService {
        readonly IAIExtensionsContainer container; readonly string text;
        public CustomPromptService(IAIExtensionsContainer container, string text) { this.container = container; this.text = text; }
        /// <summary>
        /// The control's text and the typed input travel together in one CustomPromptRequest, with
        /// temperature 0.2.
        /// </summary>
        protected override async Task<BaseResponse> GenerateInternalAsync(string input, CancellationToken token)
            => await AIIntegration.CustomPromptAsync(container, new CustomPromptRequest(input, text) { Options = { Temperature = 0.2f } }, token);
    }

    public class CustomRequestViewModelTests {
        [Fact]
        public void Custom_request_sends_the_prompt_about_the_text_and_hands_the_answer_to_replace() {
            var client = new EchoChatClient();
            var container = new AIExtensionsContainerDefault();
            ((IAIServiceContainer)container).RegisterService<IChatClient>(client);
            ControlResult applied = null;
            var viewModel = new CustomRequestViewModel(new CustomPromptService(container, "The quarterly report is late."), r => applied = r) { Input = "make it polite" };
            ControlResult ready = null;
            viewModel.ResultReady += (s, e) => ready = viewModel.Result;

            // The assertions follow Generate without awaiting, so they rely on it finishing within
            // the call when using this client.
            viewModel.Generate();

            Assert.Equal(CustomPromptState.Result, viewModel.State);
            Assert.Equal("etilop ti ekam", viewModel.Output);
            var request = Assert.Single(client.Requests);
            // The control's text goes into the system message, and the typed prompt is the user
            // message.
            Assert.Contains("The quarterly report is late.", request.First(m => m.Role == ChatRole.System).Text);
            Assert.Equal("make it polite", request.Last(m => m.Role == ChatRole.User).Text);

            // Replace raises ResultReady with a Replace result carrying the output; the callback
            // given to the constructor is not invoked, so applied stays null.
            viewModel.ReplaceCommand.Execute(null);
            Assert.Equal(ControlResultKind.Replace, ready.Kind);
            Assert.Equal("etilop ti ekam", ready.Output);
            Assert.Null(applied);
        }

        static CustomRequestViewModel CreateViewModel(string input) {
            var container = new AIExtensionsContainerDefault();
            ((IAIServiceContainer)container).RegisterService<IChatClient>(new EchoChatClient());
            return new CustomRequestViewModel(new CustomPromptService(container, "The quarterly report is late."), null) { Input = input };
        }

        [Fact]
        public void A_second_generate_shows_only_the_new_answer() {
            var viewModel = CreateViewModel("make it polite");
            viewModel.Generate();
            // A second Generate replaces the output rather than appending to it.
            viewModel.Generate();
            Assert.Equal("etilop ti ekam", viewModel.Output);
        }

        [Fact]
        public void A_long_prompt_goes_in_chunks_after_the_user_proceeds_and_every_answer_is_joined_once() {
            // 4000 'a' characters and a line break, then 4000 'b': too long for one request, so it
            // splits right after the line break.
            string first = new string('a', 4000) + "\n", second = new string('b', 4000);
            var viewModel = CreateViewModel(first + second);

            viewModel.Generate();
            // After the first chunk the view model waits, and ProceedCommand must be enabled to
            // send the rest.
            Assert.True(viewModel.ProceedCommand.CanExecute(null));
            viewModel.ProceedCommand.Execute(null);

            Assert.Equal(CustomPromptState.Result, viewModel.State);
            // The first answer is the reversed first chunk, a line break and then the 'a' run; the
            // 'b' run reads the same reversed, so the output is each chunk's answer joined once
            // and in order.
            Assert.Equal(new string(first.Reverse().ToArray()) + second, viewModel.Output);
        }
    }
}
