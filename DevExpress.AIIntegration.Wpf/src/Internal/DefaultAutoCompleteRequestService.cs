/*
 * Sends the text and user role to the default desktop AI container as a smart autocomplete request
 * and returns the completed response text. Any failure other than cancellation, or a response that
 * is not completed, yields an empty string, while cancellation propagates to the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
namespace DevExpress.AIIntegration.Wpf.Internal {
    class DefaultAutoCompleteRequestService : IAutoCompleteRequestService {
        public async Task<string> AutoCompleteAsync(string text, string userRole, CancellationToken token = default) {
            var container = AIExtensionsContainerDesktop.Default;
            var request = new SmartAutoCompleteRequest(text, userRole);
            TextResponse response;
            try {
                response = await DevExpress.AIIntegration.AIIntegration.SmartAutoCompleteAsync(container, request, token);
            }
            catch(Exception e) when(!(e is OperationCanceledException)) {
                return string.Empty;
            }
            if(!response.IsCompleted)
                return string.Empty;
            return response.Response;
        }
    }
}
