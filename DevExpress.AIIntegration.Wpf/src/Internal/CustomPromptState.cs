/*
 * Enumerates the states a custom prompt can be in, including a chunk warning, per-chunk progress,
 * a result and an error.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public enum CustomPromptState {
        Initial, ChunksWarning, Progress, ChunkProgress, BetweenChunks, Result, Error
    }
}
