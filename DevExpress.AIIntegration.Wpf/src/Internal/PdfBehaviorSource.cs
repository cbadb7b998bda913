/*
 * Exposes a PdfViewerControl's text to AI behaviors as a document source. Text can be read from
 * the whole document, the current page or the selection, each returned as an already completed
 * task. Copying goes to the WPF clipboard. IsEnabled requires a loaded document, and a
 * CustomRequestBehavior also needs a non-empty selection as returned by GetText.
 */
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.Xpf.PdfViewer;

namespace DevExpress.AIIntegration.Wpf.Internal {
    class PdfBehaviorSource : DocumentViewerBehaviorSourceBase<PdfViewerControl>, IDocumentPreviewBehaviorSource, ITextBehaviorSource, ITextModificationBehaviorSource {
        public bool ShowResultDialog { get; set; } = true;
        public PdfBehaviorSource(PdfViewerControl component) : base(component) { }
        public bool IsComponentReadOnly => Component.IsReadOnly;
        public bool IsEnabled(AIBehavior behavior) => (Component.Document?.IsLoaded ?? false) &&
            (!(behavior is CustomRequestBehavior) || !string.IsNullOrEmpty(GetText()));
        public System.Threading.Tasks.Task<string> GetTextAsync(DocumentTextSource textSource) {
            // Any source other than the three handled values yields an empty string.
            switch(textSource) {
                case DocumentTextSource.Selection:
                    return System.Threading.Tasks.Task.FromResult(Component.GetSelectionContent().Text);
                case DocumentTextSource.Page:
                    return System.Threading.Tasks.Task.FromResult(Component.GetCurrentPageText());
                case DocumentTextSource.Document:
                    return System.Threading.Tasks.Task.FromResult(Component.GetFullText());
            }
            return System.Threading.Tasks.Task.FromResult(string.Empty);

        }
        public System.Collections.Generic.IEnumerable<DocumentTextSource> GetAvailableTextSources() {
            // Document and Page are always offered, and Selection is added only while the viewer
            // has a selection, so the list holds two or three entries.
            var sources = new System.Collections.Generic.List<DocumentTextSource>() { DocumentTextSource.Document, DocumentTextSource.Page };
            if(Component.HasSelection)
                sources.Add(DocumentTextSource.Selection);
            return sources;
        }

        void ITextBehaviorSource.CopyToClipboard(string text) => DevExpress.Data.Utils.SafeClipboardWpf.Instance.SetText(text);
        public CustomAIRequestControlButtons GetControlButtons(AIBehavior behavior) => CustomAIRequestControlButtons.Default;
        public void Replace(string text) {
        }
        public void InsertBelow(string text) {
        }
        public void InsertAbove(string text) {
        }
        /// <summary>
        /// Reads the document's selection results and falls back to an empty string when there are
        /// none. IsEnabled relies on this for custom requests.
        /// </summary>
        public string GetText() => Component.Document.SelectionResults?.Text ?? "";
        public void SaveComponentState() {
        }
        public void Cancel() {
        }
    }
}
