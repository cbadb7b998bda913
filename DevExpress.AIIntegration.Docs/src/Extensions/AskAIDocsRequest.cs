/*
 * Passes the document text to the base request and keeps the user's question separately, so the
 * extension can put it in the system prompt.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;

namespace DevExpress.AIIntegration.Docs.Extensions;
class AskAIDocsRequest : TextRequest {
    string question;

    internal AskAIDocsRequest(string text, string question)
        : base(text) {
        this.question = question;
        Options.PromptAugmentation = AIIntegrationLocalizer.GetString(AIIntegrationStringId.SummarizeRequestSystemPromptAugmentation);
    }

    internal string Question {
        get { return question; }
    }
}
