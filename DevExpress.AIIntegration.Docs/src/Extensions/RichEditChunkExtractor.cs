/*
 * Collects the text of each layout page of a rich-text document, including text boxes, and splits
 * it into paragraph-based chunks with a running index and a 1-based page number. Each page's main
 * content comes first. Text from floating, background and foreground objects follows, each on its
 * own line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.AIIntegration.Docs.Extensions;

class RichEditChunkExtractor : IChunkExtractor {
    readonly DevExpress.XtraRichEdit.RichEditDocumentServer wordProcessor;

    internal RichEditChunkExtractor(DevExpress.XtraRichEdit.RichEditDocumentServer wordProcessor) {
        this.wordProcessor = wordProcessor;
    }

    public IEnumerable<DocumentContentChunk> GetChunks(int chunkSize) {
        var chunks = new List<DocumentContentChunk>();
        int pageCount = wordProcessor.DocumentLayout.GetPageCount();
        var document = wordProcessor.Document;
        // Layout pages are indexed from 0, so the page number passed on is i + 1.
        for (int i = 0; i < pageCount; i++) {
            var page = wordProcessor.DocumentLayout.GetPage(i);
            // Only the page's main content range is read here. Text inside shapes lives in
            // separate documents and is gathered by AppendFloating.
            var pageRange = document.CreateRange(page.MainContentRange.Start, page.MainContentRange.Length);
            var pageText = new StringBuilder();
            string text = document.GetText(pageRange).Trim(ChunkConstants.ParagraphDelimiters);
            if (!string.IsNullOrWhiteSpace(text)) {
                pageText.AppendLine(text);
            }
            AppendFloating(pageText, page.FloatingObjects);
            AppendFloating(pageText, page.BackgroundFloatingObjects);
            AppendFloating(pageText, page.ForegroundFloatingObjects);

            var mainText = pageText.ToString();
            // A page whose content and text boxes are all blank adds no chunks, but it still takes
            // up its page number.
            if(!string.IsNullOrWhiteSpace(mainText)) {
                chunks.AddRange(SplitToChunks(mainText, i + 1, chunkSize, chunks.Count));
            }
        }

        return chunks;
    }
    IEnumerable<DocumentContentChunk> SplitToChunks(string pageText, int pageNumber, int chunkSize, int chunksCount) {
        return ParagraphTextToChunkConverter.Instance.SplitToChunks(pageText, chunkSize).Select((chunk, index) => new DocumentContentChunk(chunksCount + index, pageNumber, pageText.Substring(chunk.StartIndex, chunk.Length)));
    }
    void AppendFloating(StringBuilder sb, LayoutFloatingObjectCollection collection) {
        foreach (var floatingObject in collection) {
            string? text = GetTextBoxContent(floatingObject);
            if(!string.IsNullOrWhiteSpace(text)) { 
                sb.AppendLine(text);
            }
        }
    }

    /// <summary>
    /// Returns null when the object has no shape format, no text box or no text-box document.
    /// Trailing CR/LF is trimmed so that the only line break comes from AppendLine.
    /// </summary>
    string? GetTextBoxContent(LayoutFloatingObject floatingObject) {
        var shape = floatingObject.GetDocumentShape();
        var textBox = shape.ShapeFormat?.TextBox;
        var sub = textBox?.Document;
        if (sub == null) 
            return null;

        string text = sub.GetText(sub.Range);
        return text.TrimEnd(ChunkConstants.ParagraphDelimiters);
    }
}
