/*
 * Document translate view model that adds a localized caption and a bindable list of LanguageInfo
 * values. Its constructor forwards its arguments, and request, chunking and result behaviour are
 * inherited unchanged.
 */
using System;
using System.Collections.Generic;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.Mvvm;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class DocumentTranslateRequestViewModel : DocumentRequestViewModelBase {
        public IEnumerable<LanguageInfo> Languages { get => GetValue<IEnumerable<LanguageInfo>>(); set => SetValue(value); }
        public override string RequestCaption {
            get => AIIntegrationLocalizer.GetString(AIIntegrationStringId.TranslateControlLabel);
        }
        public DocumentTranslateRequestViewModel(DocumentRequestParameters parameters, IRequestService service, Action<ControlResult> applyResultAction)
            : base(parameters, service, applyResultAction) {
        }
    }
}
