// Written from its callers (DocumentSummarizeBehavior, DocumentTranslateBehavior, DocumentRequestControl and the
// document request view models): the base of behaviours that send a document viewer's text (the whole document, the
// page or the selection) in a request and show the answer in the document request window, and LanguageInfo, a
// language of DocumentTranslateBehavior.Languages.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Core;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>A target language (its culture, and the name shown).</summary>
    public class LanguageInfo : LanguageInfoBase { }

    public abstract class DocumentTextBehaviorBase<TViewModel> : AIBehavior<IDocumentPreviewBehaviorSource> where TViewModel : DocumentRequestViewModelBase {
        DocumentTextSource? lastTextSource;

        protected abstract TViewModel CreateViewModel(DocumentRequestParameters parameters, RequestService service, Action<ControlResult> apply);
        protected abstract Task<TextResponse> ExecuteRequest(DocumentRequestParameters requestParameters, CancellationToken token);
        /// <summary>Offers the text sources the viewer has now, the last one chosen first selected.</summary>
        protected virtual void InitializeViewModel(TViewModel viewModel) {
            var items = BehaviorSource.GetAvailableTextSources().Select(x => new DocumentTextSourceItem(x)).ToList();
            viewModel.TextSources = items;
            viewModel.Parameters.TextSource = items.FirstOrDefault(x => x.Key == lastTextSource) ?? items.FirstOrDefault();
        }
        protected virtual void SaveState(TViewModel viewModel) {
            lastTextSource = viewModel.Parameters.TextSource?.Key;
        }
        /// <summary>Opens the document request window; the request runs with the parameters chosen there.</summary>
        protected void Execute() {
            var parameters = new DocumentRequestParameters();
            var service = new RequestService(async token => await ExecuteRequest(parameters, token));
            TViewModel viewModel = CreateViewModel(parameters, service, Apply);
            viewModel.ControlButtons = CustomAIRequestControlButtons.Copy;
            InitializeViewModel(viewModel);
            var window = new ThemedWindow {
                Title = viewModel.RequestCaption, Width = 560, Height = 440, WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Window.GetWindow(AssociatedObject), DataContext = viewModel, Content = new DocumentRequestControl()
            };
            viewModel.ResultReady += (s, e) => { Apply(viewModel.Result); window.Close(); };
            window.Closed += (s, e) => SaveState(viewModel);
            window.Show();
        }
        /// <summary>A document is not edited: an answer can only be copied.</summary>
        protected void Apply(ControlResult result) {
            if(result != null && result.Kind == ControlResultKind.CopyToClipboard)
                BehaviorSource?.CopyToClipboard(result.Output);
        }

        /// <summary>Runs the behaviour's request with the parameters chosen in the window.</summary>
        protected class RequestService : BaseRequestService {
            readonly Func<CancellationToken, Task<BaseResponse>> requestAsync;
            public RequestService(Func<CancellationToken, Task<BaseResponse>> requestAsync) { this.requestAsync = requestAsync; }
            protected override Task<BaseResponse> GenerateInternalAsync(string input, CancellationToken token) => requestAsync(token);
        }
    }
}
