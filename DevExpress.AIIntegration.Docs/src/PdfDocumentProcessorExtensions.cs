/*
 * Public entry point that chunks a PDF through a new PdfChunkExtractor on each call. The chunks
 * are fully built before the method returns.
 */
using System.Collections.Generic;

using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.Pdf;

namespace DevExpress.AIIntegration.Docs;

public static class PdfDocumentProcessorExtensions {
    public static IEnumerable<DocumentContentChunk> GetChunks(this PdfDocumentProcessor pdfDocumentProcessor, int chunkSize) {
        var chunkExtractor = new PdfChunkExtractor(pdfDocumentProcessor);
        return chunkExtractor.GetChunks(chunkSize);
    }
}
