/*
 * Specializes the prompt view model for whole-document requests that need no typed input.
 * Generation is enabled by State alone, and the nested RequestService adapts a token-only delegate
 * into a BaseRequestService. Derived classes supply a caption and share the bound Parameters and
 * TextSources.
 */
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public abstract class DocumentRequestViewModelBase : CustomRequestViewModel {
        public abstract string RequestCaption { get; }
        public IEnumerable<DocumentTextSourceItem> TextSources { get => GetValue<IEnumerable<DocumentTextSourceItem>>(); set => SetValue(value); }
        public DocumentRequestParameters Parameters { get; }
        public override void Generate() {
            Output = string.Empty;
            base.Generate();
        }
        /// <summary>
        /// Unlike the base, Input is not checked, and ChunksWarning allows generation only after
        /// consent.
        /// </summary>
        protected override bool CanGenerate() {
            return State == CustomPromptState.Initial || State == CustomPromptState.Result ||
                State == CustomPromptState.Error || (State == CustomPromptState.ChunksWarning && IsConsented);
        }
        public DocumentRequestViewModelBase(DocumentRequestParameters parameters, IRequestService service, Action<ControlResult> applyResultAction) : base(service, applyResultAction) {
            Parameters = parameters;
        }
        protected class RequestService : BaseRequestService {
            readonly Func<CancellationToken, Task<BaseResponse>> requestAsync;
            public RequestService(Func<CancellationToken, Task<BaseResponse>> requestAsync) {
                this.requestAsync = requestAsync;
            }
            /// <summary>
            /// The input string is ignored; only the token reaches the delegate.
            /// </summary>
            protected override Task<BaseResponse> GenerateInternalAsync(string input, CancellationToken token) {
                return requestAsync(token);
            }
        }
    }
}
