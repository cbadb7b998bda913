/*
 * Document summarize view model that adds only a localized caption. Its constructor forwards its
 * arguments, and generation, chunking and result handling are inherited unchanged.
 */
using System;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.Mvvm;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class DocumentSummarizeRequestViewModel : DocumentRequestViewModelBase {
        public override string RequestCaption {
            get => AIIntegrationLocalizer.GetString(AIIntegrationStringId.SummarizeControlLabel);
        }
        public DocumentSummarizeRequestViewModel(DocumentRequestParameters parameters, IRequestService service, Action<ControlResult> applyResultAction) : base(parameters, service, applyResultAction) {
        }
    }
}
