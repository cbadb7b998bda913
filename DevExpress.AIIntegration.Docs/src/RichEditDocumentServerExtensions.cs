/*
 * Public entry point that chunks a rich-text document by layout page through a new
 * RichEditChunkExtractor. The page layout is read at call time and the list is built eagerly.
 */
using System.Collections.Generic;

using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.XtraRichEdit;

namespace DevExpress.AIIntegration.Docs;

public static class RichEditDocumentServerExtensions {
    public static IEnumerable<DocumentContentChunk> GetChunks(this RichEditDocumentServer wordProcessor, int chunkSize) {
        var richEditChunkExtractor = new RichEditChunkExtractor(wordProcessor);
        return richEditChunkExtractor.GetChunks(chunkSize);
    }
}
