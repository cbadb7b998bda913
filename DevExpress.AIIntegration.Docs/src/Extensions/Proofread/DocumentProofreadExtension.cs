/*
 * Plugs proofreading into the generic change-text pipeline. The system prompt is the localized
 * proofreading template filled with the request's culture name, and replies are wrapped in
 * responses that parse into change items.
 */
using System;

using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;

using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Docs.Extensions.Proofread; 
public class DocumentProofreadExtension : ChangeTextExtensionBase<DocumentProofreadRequest, DocumentProofreadResponse> {
    public DocumentProofreadExtension(IServiceProvider serviceProvider) : base(serviceProvider) { }

    protected override DocumentProofreadResponse GetResponse(ChatResponse chatResponse) {
        return new DocumentProofreadResponse(chatResponse);
    }

    protected override string GetSystemPrompt(DocumentProofreadRequest request) {
        string baseTranslation = AIIntegrationLocalizer.GetString(AIIntegrationStringId.ProofreadRequestWithLanguage);
        return string.Format(baseTranslation, request.Language);
    }
    /// <summary>
    /// Returns an empty response marked ChunkedWithInvalidOrder whenever the base asks for a
    /// chunked result.
    /// </summary>
    protected override DocumentProofreadResponse CreateChunkedResponse()
    => new DocumentProofreadResponse(string.Empty, ResponseStatus.ChunkedWithInvalidOrder);
}
