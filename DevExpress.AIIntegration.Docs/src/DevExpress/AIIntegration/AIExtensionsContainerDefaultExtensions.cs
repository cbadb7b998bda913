/*
 * Extension methods that look up an extension on an AI extensions container by request type and
 * run it asynchronously. ChangeTextAsync works for any TextRequest and ChangeTextResponse pair.
 * The internal AskAI path targets the ask-AI document request and also requires the found
 * extension to be an AskAIDocsExtension. Both look it up through
 * AIIntegration.ExtensionByRequestOrAIExtensionType and never pass a name. Both throw
 * InvalidOperationException when the lookup yields nothing usable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.AIIntegration.Extensions;

namespace DevExpress.AIIntegration {

    public static class AIExtensionsContainerDefaultExtensions {
        public static Task<TResponse> ChangeTextAsync<TRequest, TResponse>(this IAIExtensionsContainer aiContainer,
            TRequest request, CancellationToken cancellationToken = default)
            where TRequest : TextRequest where TResponse : ChangeTextResponse {
            var extension = CreateChangeTextExtension<TRequest, TResponse>(aiContainer);
            // A null here means no extension was found for this request and response pair. The
            // message is the same whatever TRequest is.
            if (extension == null)
                throw new InvalidOperationException("DocumentExtension is not registered in the AIExtensionsContainer");
            return extension.ExecuteAsync(request, cancellationToken);
        }

        static IAIExtension<TRequest, TResponse> CreateChangeTextExtension<TRequest, TResponse>(IAIExtensionsContainer aiContainer,
            string name = null)
            where TRequest : TextRequest where TResponse : ChangeTextResponse {
            return AIIntegration.ExtensionByRequestOrAIExtensionType<TRequest, TResponse>(aiContainer, name);
        }

        internal static Task<TextResponse> AskAI(this IAIExtensionsContainer aiContainer, AskAIDocsRequest request, 
            CancellationToken cancellationToken = default) {
            // The as-cast turns a found extension of any other class into null. That case then
            // raises the same exception as a missing registration.
            var extension = CreateAskAIExtension(aiContainer) as AskAIDocsExtension;
            if (extension == null)
                throw new InvalidOperationException("DocumentAskAIExtension is not registered in the AIExtensionsContainer");
            return extension.ExecuteAsync(request, cancellationToken);
        }

        static IAIExtension<AskAIDocsRequest, TextResponse> CreateAskAIExtension(IAIExtensionsContainer aiContainer, string name = null) {
            return AIIntegration.ExtensionByRequestOrAIExtensionType<AskAIDocsRequest>(aiContainer, name);
        }
    }
}
