using System.Collections.Generic;

using DevExpress.Docs.Office;

namespace DevExpress.AIIntegration.Docs.Extensions;

/// <summary>
/// The texts of presentation runs, as AIDocProcessingService reads them: the chunk extractor's rule.
/// </summary>
static class PresentationTextExtensions {
    internal static IEnumerable<string> GetPresentationText(this IEnumerable<OfficeTextRun> textRuns)
        => PresentationChunkExtractor.GetPresentationText(textRuns);
}
