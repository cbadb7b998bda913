/*
 * Declares a cancellable asynchronous request that returns completion text for the given text and
 * user role.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IAutoCompleteRequestService {
        Task<string> AutoCompleteAsync(string text, string userRole, CancellationToken token = default);
    }
}
