/*
 * Routes summarization to the abstractive or extractive helper according to a mode fixed at
 * construction, and creates the request type that mode expects.
 */
using System.Threading;
using System.Threading.Tasks;

using DevExpress.AIIntegration.Extensions; 
namespace DevExpress.AIIntegration.Docs.Extensions.Summarize; 
public class SummarizeExtension : IAIExtension<TextRequest, TextResponse> {
    readonly SummarizationMode mode;
    readonly IAIExtensionsContainer container;

    public SummarizeExtension(IAIExtensionsContainer container, SummarizationMode mode) {
        this.mode = mode;
        this.container = container;
    }

    /// <summary>
    /// The request must match the mode, as one built by CreateSummaryRequest does. A mismatched
    /// request type throws InvalidCastException, and an unknown mode throws NotSupportedException.
    /// </summary>
    public Task<TextResponse> ExecuteAsync(TextRequest request, CancellationToken cancellationToken) {
        switch(mode) {
            case SummarizationMode.Abstractive : return AIIntegration.AbstractiveSummaryAsync(container, (AbstractiveSummaryRequest)request, cancellationToken);
            case SummarizationMode.Extractive: return AIIntegration.ExtractiveSummaryAsync(container, (ExtractiveSummaryRequest)request, cancellationToken);
            default: throw new System.NotSupportedException(mode.ToString());
        }
    }

    public TextRequest CreateSummaryRequest(string text) {
        switch (mode) {
            case SummarizationMode.Extractive: return new ExtractiveSummaryRequest(text);
            // Any mode other than Extractive yields an abstractive request, even a mode that
            // ExecuteAsync rejects.
            default: return new AbstractiveSummaryRequest(text);
        }
    }
}
