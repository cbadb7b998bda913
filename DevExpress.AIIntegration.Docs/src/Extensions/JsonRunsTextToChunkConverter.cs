/*
 * Exposes the JSON-run splitting as an ITextToChunkConverter through a lazily created shared
 * instance. Translation and proofreading requests use it as their custom converter. The class has
 * no fields, so every instance behaves the same.
 */
using System.Collections.Generic;

using DevExpress.AIIntegration.Docs.Extensions.Translation;
using DevExpress.AIIntegration.Extensions.Chunks;

namespace DevExpress.AIIntegration.Docs.Extensions;

public sealed class JsonRunsTextToChunkConverter : ITextToChunkConverter {
    static ITextToChunkConverter? instance;
    public static ITextToChunkConverter Instance => instance ??= new JsonRunsTextToChunkConverter();

    public List<ChunkInfo> SplitToChunks(string userInput, int maximumSymbolsCount) {
        return ChunkHelperExtensions.SplitToChunksByJsonRuns(userInput, maximumSymbolsCount);
    }
}
