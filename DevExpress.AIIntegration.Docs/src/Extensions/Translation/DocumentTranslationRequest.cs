/*
 * Holds the text and the target culture name, and switches chunking to JSON runs so that whole
 * translation items stay together. Unlike proofreading, the temperature is left as the base sets
 * it.
 */
using System.Globalization;

using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.AIIntegration.Extensions;

namespace DevExpress.AIIntegration.Docs.Extensions.Translation;

public class DocumentTranslationRequest : TextRequest {
    public DocumentTranslationRequest(string text, CultureInfo cultureInfo) : base(text) {
        Language = cultureInfo.Name;
    }

    protected override RequestOptions CreateRequestOptions() {
        var tooOptions = (TextRequestOptions)base.CreateRequestOptions();
        tooOptions.CustomConverter = JsonRunsTextToChunkConverter.Instance;
        return tooOptions;
    }

    public string Language { get; }
}
