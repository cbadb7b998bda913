/*
 * Declares a chunk-aware generation service: GenerateAsync starts work on the input with a
 * cancellation token, ContinueAsync carries it on, and the properties report output, error,
 * remaining chunks and whether the run was cancelled, restricted, failed or completed.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IRequestService {
        bool IsContinuationRequired { get; }
        int LeftChunksCount { get; }
        bool IsChunksQueued { get; }
        string Output { get; }
        string Error { get; }
        bool IsRestrictedOrFailed { get; }
        bool IsCancelled { get; }
        bool IsCompleted { get; }
        Task GenerateAsync(string input, CancellationToken token);
        Task ContinueAsync();
    }
}
