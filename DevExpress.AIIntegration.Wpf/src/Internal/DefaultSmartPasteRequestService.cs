/*
 * Runs a smart paste request against the default desktop AI container and normalizes failures. An
 * exception other than cancellation, or a response that is not completed, becomes a Failed
 * SmartPasteResponse carrying the exception message or the response text, while cancellation
 * propagates.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
namespace DevExpress.AIIntegration.Wpf.Internal {
    class DefaultSmartPasteRequestService : ISmartPasteRequestService {
        public async Task<SmartPasteResponse> SmartPasteAsync(SmartPasteRequest request, CancellationToken token = default) {
            var container = AIExtensionsContainerDesktop.Default;
            SmartPasteResponse response;
            try {
                response = await DevExpress.AIIntegration.AIIntegration.SmartPasteAsync(container, request, token);
            }
            catch(Exception e) when(!(e is OperationCanceledException)) {
                return new SmartPasteResponse(null, e.Message, ResponseStatus.Failed);
            }
            if(!response.IsCompleted)
                return new SmartPasteResponse(null, response.Response, ResponseStatus.Failed);
            return response;
        }
    }
}
