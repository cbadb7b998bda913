/*
 * Wraps one AI request behind IRequestService. Subclasses supply the actual call in
 * GenerateInternalAsync, GenerateAsync stores the returned response, and the remaining properties
 * read status, text, error and chunk progress from that stored response. Before any request, or
 * while the response is null, they fall back to false, zero or an empty string. An
 * OperationCanceledException from the call is replaced by a cancelled TextResponse instead of
 * propagating.
 */
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using System;
using System.Threading;
using System.Threading.Tasks;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public abstract class BaseRequestService : IRequestService {
        protected BaseResponse Response { get; set; }
        protected abstract Task<BaseResponse> GenerateInternalAsync(string input, CancellationToken token);
        public bool IsContinuationRequired => Response?.IsContinuationRequired ?? false;
        /// <summary>
        /// Chunks not yet processed: for example, 5 chunks with CurrentPosition 2 gives 3. A
        /// response that is not a TextResponse gives 0.
        /// </summary>
        public int LeftChunksCount => (Response as TextResponse)?.ChunkContext.Chunks.Count - (Response as TextResponse)?.ChunkContext.CurrentPosition ?? 0;
        public bool IsChunksQueued => Response?.Status == ResponseStatus.TooManyRequests;
        public string Output => Response?.Response ?? string.Empty;
        public string Error => Response?.Status switch {
            ResponseStatus.RestrictedResponse => AIIntegrationLocalizer.GetString(AIIntegrationStringId.RestrictedResponse),
            ResponseStatus.InternalServerError => AIIntegrationLocalizer.GetString(AIIntegrationStringId.InternalServerError),
            ResponseStatus.NetworkError => AIIntegrationLocalizer.GetString(AIIntegrationStringId.NetworkError),
            ResponseStatus.Failed => Response.Response,
            _ => string.Empty,
        };
        /// <summary>
        /// A cancelled response is excluded even when the response itself reports restricted or
        /// failed.
        /// </summary>
        public bool IsRestrictedOrFailed => Response != null && Response.IsRestrictedOrFailed && !IsCancelled;
        public bool IsCompleted => Response?.IsCompleted ?? false;
        public bool IsCancelled => Response?.Status == ResponseStatus.Cancelled;
        public Task ContinueAsync() {
            return (Response as TextResponse)?.ContinueAsync() ?? Task.CompletedTask;
        }
        public async Task GenerateAsync(string input, CancellationToken token) {
            try {
                Response = await GenerateInternalAsync(input, token);
            }
            catch(OperationCanceledException) {
                Response = new TextResponse(string.Empty, ResponseStatus.Cancelled);
            }
        }
    }
}
