// Stand-in (outside suite's AI-integration core, not to be had here): chunks of a long text, and the rule
// that splits a text at paragraph ends so that no chunk is longer than the limit.
using System;
using System.Collections.Generic;

namespace DevExpress.AIIntegration.Extensions.Chunks {
    public partial class ChunkInfo {
        public ChunkInfo(int startIndex, int length) { StartIndex = startIndex; Length = length; }
        public int StartIndex { get; }
        public int Length { get; }
    }
    /// <summary>The position of the chunk to process, all chunks of the text, and the answer to the chunk before.</summary>
    public partial class ChunkContext {
        public ChunkContext(int chunkIndex, List<ChunkInfo> chunks, string prevResponse) { ChunkIndex = chunkIndex; Chunks = chunks; PrevResponse = prevResponse; }
        public int ChunkIndex { get; }
        public List<ChunkInfo> Chunks { get; }
        public string PrevResponse { get; }
    }
    public partial interface ITextToChunkConverter {
        List<ChunkInfo> SplitToChunks(string userInput, int maximumSymbolsCount);
    }
    /// <summary>Chunks end after a line break where one falls inside the limit, else at the last white space,
    /// else at the limit; together they cover the whole text, in order. Empty text gives no chunk.</summary>
    public sealed partial class ParagraphTextToChunkConverter : ITextToChunkConverter {
        public static ITextToChunkConverter Instance { get; } = new ParagraphTextToChunkConverter();
        public List<ChunkInfo> SplitToChunks(string userInput, int maximumSymbolsCount) {
            var chunks = new List<ChunkInfo>();
            if(string.IsNullOrEmpty(userInput))
                return chunks;
            if(maximumSymbolsCount <= 0)
                throw new ArgumentOutOfRangeException(nameof(maximumSymbolsCount));
            int start = 0;
            while(userInput.Length - start > maximumSymbolsCount) {
                int limit = start + maximumSymbolsCount;
                int end = userInput.LastIndexOf('\n', limit - 1, maximumSymbolsCount) + 1;
                if(end <= start) {
                    int space = limit - 1;
                    while(space > start && !char.IsWhiteSpace(userInput[space])) space--;
                    end = space > start ? space + 1 : limit;
                }
                chunks.Add(new ChunkInfo(start, end - start));
                start = end;
            }
            chunks.Add(new ChunkInfo(start, userInput.Length - start));
            return chunks;
        }
    }
}
