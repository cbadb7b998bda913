/*
 * Bindable choice of the document text source and the language that a document request uses; each
 * setter raises change notification.
 */
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.Mvvm;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class DocumentRequestParameters : BindableBase {
        public DocumentTextSourceItem TextSource { get => GetValue<DocumentTextSourceItem>(); set => SetValue(value); }
        public LanguageInfo Language { get => GetValue<LanguageInfo>(); set => SetValue(value); }
    }
}
