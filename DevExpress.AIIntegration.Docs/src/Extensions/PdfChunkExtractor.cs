/*
 * Turns each PDF page's text into paragraph-based chunks. Each chunk is tagged with a running
 * index across the whole document and its 1-based page number.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.Pdf;

namespace DevExpress.AIIntegration.Docs.Extensions;

class PdfChunkExtractor : IChunkExtractor {
    readonly PdfDocumentProcessor processor;

    internal PdfChunkExtractor(PdfDocumentProcessor processor) {
        this.processor = processor;
    }
    public IEnumerable<DocumentContentChunk> GetChunks(int chunkSize) {
        var chunks = new List<DocumentContentChunk>();
        int pageCount = processor.Document.Pages.Count;
        // The loop runs from 1 to pageCount, matching the page numbers passed to GetPageText and
        // stored in each chunk.
        for (int i = 1; i <= pageCount; i++) {
            string pageText = processor.GetPageText(i).Trim(ChunkConstants.ParagraphDelimiters);
            if (!string.IsNullOrWhiteSpace(pageText)) {
                // Passing the current count keeps indexes consecutive across pages: if page 1
                // yields chunks 0–2, page 2 starts at 3. Blank pages add no chunks, but later
                // pages keep their true page numbers.
                chunks.AddRange(SplitToChunks(pageText, i, chunkSize, chunks.Count));
            }
        }

        return chunks;
    }
    IEnumerable<DocumentContentChunk> SplitToChunks(string pageText, int pageNumber, int chunkSize, int chunksCount) {
        return ParagraphTextToChunkConverter.Instance.SplitToChunks(pageText, chunkSize).Select((chunk, index) 
            => new DocumentContentChunk(chunksCount + index, pageNumber, pageText.Substring(chunk.StartIndex, chunk.Length)));
    }
}
