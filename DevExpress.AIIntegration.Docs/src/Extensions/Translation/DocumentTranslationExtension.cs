/*
 * Plugs translation into the change-text pipeline. The localized translation template is filled
 * with the target culture's name, and replies become DocumentTranslationResponse objects that
 * parse into TranslationItem lists.
 */
using System;

using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;

using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Docs.Extensions.Translation; 
public class DocumentTranslationExtension : ChangeTextExtensionBase<DocumentTranslationRequest, DocumentTranslationResponse> {
    public DocumentTranslationExtension(IServiceProvider serviceProvider) : base(serviceProvider) { }

    protected override DocumentTranslationResponse GetResponse(ChatResponse chatResponse) {
        return new DocumentTranslationResponse(chatResponse);
    }

    protected override string GetSystemPrompt(DocumentTranslationRequest request) {
        string baseTranslation = AIIntegrationLocalizer.GetString(AIIntegrationStringId.TranslationRequestWithLanguage);
        return string.Format(baseTranslation, request.Language);
    }

    /// <summary>
    /// Returns an empty response with status ChunkedWithInvalidOrder whenever the base asks for a
    /// chunked result.
    /// </summary>
    protected override DocumentTranslationResponse CreateChunkedResponse()
        => new DocumentTranslationResponse(string.Empty, ResponseStatus.ChunkedWithInvalidOrder);
}
