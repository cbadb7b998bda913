// Stand-in (outside suite's AI-integration core, not to be had here): document chunks and the search that
// picks those nearest a question by the embeddings of the IEmbeddingGenerator registered in the container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration {
    public partial class DocumentContentChunk {
        public DocumentContentChunk(int index, int pageNumber, string documentContent) { Index = index; PageNumber = pageNumber; DocumentContent = documentContent; }
        public int Index { get; }
        public int PageNumber { get; }
        public string DocumentContent { get; }
    }
    public partial interface IChunkExtractor {
        IEnumerable<DocumentContentChunk> GetChunks(int chunkSize);
    }
    /// <summary>Chunk length in characters and how many of the nearest chunks answer a question.</summary>
    public partial class RagOptions {
        public int ChunkSize { get; set; } = 1000;
        public int ResultCount { get; set; } = 5;
    }
}

namespace DevExpress.AIIntegration.SemanticSearch.Internal {
    public static partial class DocumentVectorSearchHelper {
        public static async Task<IEnumerable<DocumentContentChunk>> SemanticFindAsync(IAIExtensionsContainer container, IChunkExtractor extractor, RagOptions options, string question, CancellationToken cancellationToken) {
            options ??= new RagOptions();
            var generator = container?.GetService(typeof(IEmbeddingGenerator<string, Embedding<float>>)) as IEmbeddingGenerator<string, Embedding<float>>;
            if(generator == null)
                throw new InvalidOperationException("No IEmbeddingGenerator<string, Embedding<float>> is registered in the AIExtensionsContainer.");
            List<DocumentContentChunk> chunks = extractor.GetChunks(options.ChunkSize).ToList();
            if(chunks.Count == 0)
                return chunks;
            var inputs = new List<string> { question };
            inputs.AddRange(chunks.Select(c => c.DocumentContent));
            GeneratedEmbeddings<Embedding<float>> embeddings = await generator.GenerateAsync(inputs, null, cancellationToken).ConfigureAwait(false);
            float[] q = embeddings[0].Vector.ToArray();
            return chunks.Select((c, i) => new { c, score = Cosine(q, embeddings[i + 1].Vector.ToArray()) })
                .OrderByDescending(x => x.score).Take(options.ResultCount).Select(x => x.c).ToList();
        }
        static double Cosine(float[] a, float[] b) {
            double dot = 0, na = 0, nb = 0;
            for(int i = 0; i < Math.Min(a.Length, b.Length); i++) { dot += a[i] * b[i]; na += a[i] * a[i]; nb += b[i] * b[i]; }
            return na == 0 || nb == 0 ? 0 : dot / Math.Sqrt(na * nb);
        }
    }
}
