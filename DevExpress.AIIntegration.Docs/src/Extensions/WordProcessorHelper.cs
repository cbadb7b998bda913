/*
 * Reads plain text directly from a rich-text document model. Each piece table returned for the
 * includeHidden flag is converted to text, and the non-empty results are joined one per line.
 */
using System.Text;

using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.AIIntegration.Docs.Extensions;
static class WordProcessorHelper {
    internal static string GetText(this XtraRichEdit.RichEditDocumentServer wordProcessor, bool includeHidden = false) {
        var documentModel = wordProcessor.Model.DocumentModel;
        var builder = new StringBuilder();
        foreach(var pieceTable in documentModel.GetPieceTables(includeHidden)) { 
            var text = GetText(pieceTable, pieceTable.DocumentStartLogPosition, pieceTable.DocumentEndLogPosition);
            // Piece tables with empty text are skipped, so they add no blank lines.
            if(!string.IsNullOrEmpty(text)) {
                builder.AppendLine(text);
            }
        }
        return builder.ToString();
    }

    internal static string GetText(this XtraRichEdit.Model.PieceTable pieceTable, XtraRichEdit.Model.DocumentLogPosition start, XtraRichEdit.Model.DocumentLogPosition end) {
        // Log positions are converted to model positions because GetTextFromRuns takes the latter.
        var startPos = PositionConverter.ToDocumentModelPosition(pieceTable, start);
        var endPos = PositionConverter.ToDocumentModelPosition(pieceTable, end);
        return pieceTable.GetTextFromRuns(startPos, endPos);
    }
}
