/*
 * Configures the chat extension that answers a question about document text. It fills the
 * localized question-answering prompt with the request's question, adds a localized anti-injection
 * prompt, and asks for all chunks to be merged.
 */
using System;

using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Services.Chat;

namespace DevExpress.AIIntegration.Docs.Extensions;
class AskAIDocsExtension : ChangeTextExtension<AskAIDocsRequest> {
    internal AskAIDocsExtension(IServiceProvider serviceProvider)
        : base(serviceProvider) {
    }
    protected override void ConfigureDefaultRequestParameters(ChatMessageRequest chatRequest, AskAIDocsRequest request) {
        // The base defaults are applied first, so the temperature set below overrides whatever the
        // base chose.
        base.ConfigureDefaultRequestParameters(chatRequest, request);
        chatRequest.Options.Temperature = 0.5F;
    }

    protected override string GetSystemPrompt(AskAIDocsRequest request) {
        return string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.DocumentsQuestionAnsweringSystemPrompt), request.Question);
    }
    protected override string GetAntiPromptInjectionPrompt(AskAIDocsRequest request) {
        return AIIntegrationLocalizer.GetString(AIIntegrationStringId.AntiPromptInjectionDocsQA);
    }
    protected override ChunkRequestStrategy ChunkRequestStrategy {
        get { return ChunkRequestStrategy.MergeAll; }
    }
}
