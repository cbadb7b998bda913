/*
 * Binds the three document request types to the extensions that handle them, so the container can
 * create a translation, proofreading or ask-AI extension for such a request. Each factory takes
 * the provider the container passes in and hands it to the extension's constructor.
 */
using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.AIIntegration.Docs.Extensions.Proofread;
using DevExpress.AIIntegration.Docs.Extensions.Translation;

namespace DevExpress.AIIntegration.Docs {
    public static class AIIntegrationDocs {
        public static void RegisterDocsExtensions(this AIExtensionsContainer extensionsContainer) {
            extensionsContainer.MapRequest<DocumentTranslationRequest, DocumentTranslationResponse>()
                .ToFactory<DocumentTranslationExtension>((provider) => new DocumentTranslationExtension(provider));

            extensionsContainer.MapRequest<DocumentProofreadRequest, DocumentProofreadResponse>()
                .ToFactory<DocumentProofreadExtension>((provider) => new DocumentProofreadExtension(provider));

            // No response type is given for this mapping. The ask-AI helper resolves it as an
            // extension that produces a TextResponse.
            extensionsContainer.MapRequest<AskAIDocsRequest>()
                .ToFactory<AskAIDocsExtension>((provider) => new AskAIDocsExtension(provider));
        }
    }
}
