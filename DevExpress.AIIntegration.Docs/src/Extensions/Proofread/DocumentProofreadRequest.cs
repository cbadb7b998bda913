/*
 * Stores the target culture's name, such as "de-DE", and sets the request options to chunk by JSON
 * runs at temperature 0.
 */
using System.Globalization;

using DevExpress.AIIntegration.Extensions;

namespace DevExpress.AIIntegration.Docs.Extensions.Proofread; 
public class DocumentProofreadRequest : TextRequest {
    public DocumentProofreadRequest(string text, CultureInfo cultureInfo) : base(text) {
        Language = cultureInfo.Name;
    }

    protected override RequestOptions CreateRequestOptions() {
        // The cast assumes the base returns TextRequestOptions and throws otherwise.
        var tooOptions = (TextRequestOptions)base.CreateRequestOptions();
        tooOptions.CustomConverter = JsonRunsTextToChunkConverter.Instance;
        tooOptions.Temperature = 0;
        return tooOptions;
    }

    public string Language { get; }
}
