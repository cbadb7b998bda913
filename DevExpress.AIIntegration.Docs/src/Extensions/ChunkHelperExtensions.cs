/*
 * Splits a JSON array of translation items into chunks made of whole items. Each chunk stays
 * within the symbol limit unless a single item alone exceeds it.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

using DevExpress.AIIntegration.Docs.Extensions.Translation;
using DevExpress.AIIntegration.Extensions.Chunks;

namespace DevExpress.AIIntegration.Docs.Extensions;
public static class ChunkHelperExtensions {
    public static List<ChunkInfo> SplitToChunksByJsonRuns(string userInput, int maximumSymbolsCount) {
        if (string.IsNullOrWhiteSpace(userInput))
            return [];

        List<TranslationItem>? parsedTexts;

        try {
            parsedTexts = AIJsonSerializer.Deserialize<List<TranslationItem>>(userInput,
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        } catch {
            // Any parse failure is reported as ArgumentException.
            throw new System.ArgumentException("Invalid JSON input format for JsonChunkTextToChunkConverter.");
        }

        if (parsedTexts == null || parsedTexts.Count == 0) {
            return [];
        }

        var chunks = new List<ChunkInfo>();
        var currentChunk = new StringBuilder();
        // Offsets index into the compact text "[item,item,...]", where position 0 is the bracket
        // and each break skips one comma. The second value stored is a length, not an end
        // position. Take three 10-character items and a limit of 25: the first two join to 21
        // characters, and adding the third would make 32, so the chunks are (1, 21) and (23, 10).
        int startIndex = 1;

        currentChunk.Append(AIJsonSerializer.Serialize(parsedTexts[0]));

        for (int i = 1; i < parsedTexts.Count; i++) {
            // Uses the shared options, so non-ASCII text is counted unescaped.
            string itemText = AIJsonSerializer.Serialize(parsedTexts[i]);

            if (currentChunk.Length + itemText.Length + 1 > maximumSymbolsCount) {
                int endIndex = currentChunk.Length;
                chunks.Add(new ChunkInfo(startIndex, endIndex));
                startIndex += endIndex + 1;
                currentChunk.Clear();
            }

            if (currentChunk.Length > 1) {
                currentChunk.Append(',');
            }
            currentChunk.Append(itemText);
        }

        if (currentChunk.Length > 1) {
            chunks.Add(new ChunkInfo(startIndex, currentChunk.Length));
        }
        return chunks;
    }
}
