/*
 * Extends the text behavior source so it can list a document's available text sources and load the
 * text of a chosen source asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Desktop.Internal;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IDocumentPreviewBehaviorSource : ITextBehaviorSource {
        IEnumerable<DocumentTextSource> GetAvailableTextSources();
        Task<string> GetTextAsync(DocumentTextSource textSource);
    }
}
