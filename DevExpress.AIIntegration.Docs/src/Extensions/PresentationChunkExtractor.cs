/*
 * Builds chunks from slide text the same way the PDF extractor does from pages. The runs on each
 * slide are joined into one string, trimmed of CR/LF and split by paragraphs. Each chunk is tagged
 * with a running index and the 1-based slide number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.AIIntegration.Extensions.Chunks;
using DevExpress.Docs.Office;
using DevExpress.Docs.Presentation;

namespace DevExpress.AIIntegration.Docs.Extensions;

class PresentationChunkExtractor : IChunkExtractor {
    readonly Presentation presentation;

    internal PresentationChunkExtractor(Presentation presentation) {
        this.presentation = presentation;
    }

    public IEnumerable<DocumentContentChunk> GetChunks(int chunkSize) {
        var chunks = new List<DocumentContentChunk>();
        for (int i = 0; i < presentation.Slides.Count; i++) {
            string pageText = string.Concat(GetPresentationText(presentation.Slides[i].EnumerateTextRuns())).Trim(ChunkConstants.ParagraphDelimiters);
            if (!string.IsNullOrWhiteSpace(pageText)) {
                // Slides are enumerated from 0, so i + 1 makes the stored number 1-based.
                chunks.AddRange(SplitToChunks(pageText, i + 1, chunkSize, chunks.Count));
            }
        }
        return chunks;
    }

    IEnumerable<DocumentContentChunk> SplitToChunks(string pageText, int pageNumber, int chunkSize, int chunksCount) {
        return ParagraphTextToChunkConverter.Instance.SplitToChunks(pageText, chunkSize).Select((chunk, index) 
            => new DocumentContentChunk(chunksCount + index, pageNumber, pageText.Substring(chunk.StartIndex, chunk.Length)));
    }

    /// <summary>
    /// Maps each run to text lazily. Line breaks become Environment.NewLine, and any other run kind
    /// throws NotImplementedException when the sequence is enumerated.
    /// </summary>
    internal static IEnumerable<string> GetPresentationText(IEnumerable<OfficeTextRun> textRuns) {
        return textRuns.Select(runBase => runBase switch {
            TextRun run => run.Text,
            TextField field => field.Text,
            TextLineBreak => Environment.NewLine,
            _ => throw new NotImplementedException()
        });
    }
}
