/*
 * Exposes a document preview control to AI behaviors. It reports them enabled only when the
 * control is enabled and its document has been created. It supplies the text of the selection, the
 * current page or the whole document, and copies text to the clipboard.
 */
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.Data.Utils;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace DevExpress.AIIntegration.Wpf.Internal {
    class DocumentPreviewBehaviorSource : DocumentViewerBehaviorSourceBase<DocumentPreviewControl>, IDocumentPreviewBehaviorSource, ITextBehaviorSource {

        public DocumentPreviewBehaviorSource(DocumentPreviewControl component) : base(component) {
        }
        public DocumentPresenterControl PresenterControl { get => ViewerControl.DocumentPresenter; }
        public bool IsEnabled(AIBehavior behavior) {
            if (!Component.IsEnabled)
                return false;
            // A missing document counts as not created.
            return Component.Document?.IsCreated ?? false;
        }
        public Document Document => ViewerControl.Document?.PrintingSystem.Document;

        public Task<string> GetTextAsync(DocumentTextSource textSource) {
            // CurrentPageNumber is one-based while the page text call takes a zero-based index, so
            // page 3 reads index 2. Unknown sources give an empty string.
            return textSource switch {
                DocumentTextSource.Selection => Task.FromResult(Component.DocumentPresenter.SelectionService.GetSelectedText()),
                DocumentTextSource.Page => Component.Document.PrintingSystem.GetPageTextAsync(Component.CurrentPageNumber - 1),
                DocumentTextSource.Document => Component.Document.PrintingSystem.GetDocumentTextAsync(),
                _ => Task.FromResult(string.Empty)
            };
        }
        public virtual IEnumerable<DocumentTextSource> GetAvailableTextSources() {
            // Document and Page are always offered; Selection is added only while the control has
            // a selection.
            var textSources = new List<DocumentTextSource> { DocumentTextSource.Document, DocumentTextSource.Page };
            if (Component.HasSelection)
                textSources.Add(DocumentTextSource.Selection);
            return textSources;
        }

        void ITextBehaviorSource.CopyToClipboard(string text) {
            DevExpress.Data.Utils.SafeClipboardWpf.Instance.SetText(text);
        }
    }
}
