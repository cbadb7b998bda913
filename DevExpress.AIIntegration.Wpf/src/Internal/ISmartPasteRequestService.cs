/*
 * Declares a cancellable asynchronous call that turns a smart paste request into a smart paste
 * response.
 */
using DevExpress.AIIntegration.Extensions;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ISmartPasteRequestService {
        Task<SmartPasteResponse> SmartPasteAsync(SmartPasteRequest request, CancellationToken token = default);
    }
}
