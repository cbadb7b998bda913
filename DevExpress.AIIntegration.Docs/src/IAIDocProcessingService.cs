/*
 * Declares the AI operations offered for three kinds of document. Rich-text documents are reached
 * through RichEditDocumentServer or a DocumentRange within one, presentations whole or as single
 * slides, and PDF files through PdfDocumentProcessor. Translating and proofreading rich-text or
 * presentation content returns a plain Task with no text. Summaries, answers and PDF translations
 * return a string. Every method takes an optional CancellationToken, and PDF content has no
 * proofreading method.
 */
using DevExpress.Docs.Presentation;
using DevExpress.Pdf;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
namespace DevExpress.AIIntegration.Docs {
    public interface IAIDocProcessingService {
        /// <summary>
        /// Rich-text translation covers either the whole server document or only one DocumentRange.
        /// </summary>
        Task TranslateAsync(RichEditDocumentServer wordProcessor, CultureInfo culture, CancellationToken cancellationToken = default);
        Task TranslateAsync(DocumentRange documentRange, CultureInfo culture, CancellationToken cancellationToken = default);
        Task ProofreadAsync(RichEditDocumentServer wordProcessor, CultureInfo culture, CancellationToken cancellationToken = default);
        Task ProofreadAsync(DocumentRange documentRange, CultureInfo culture, CancellationToken cancellationToken = default);
        /// <summary>
        /// SummarizationMode.Default applies unless a mode is passed.
        /// </summary>
        Task<string> SummarizeAsync(RichEditDocumentServer wordProcessor, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        Task<string> SummarizeAsync(DocumentRange documentRange, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        /// <summary>
        /// Questions always target the whole document, and the second overload omits RagOptions.
        /// </summary>
        Task<string> AskAIAsync(RichEditDocumentServer wordProcessor, string question, RagOptions options, CancellationToken cancellationToken = default);
        Task<string> AskAIAsync(RichEditDocumentServer wordProcessor, string question, CancellationToken cancellationToken = default);
        /// <summary>
        /// The presentation overloads mirror the rich-text set, with a Slide in place of a
        /// DocumentRange. AskAI accepts only a whole Presentation.
        /// </summary>
        Task TranslateAsync(Presentation presentation, CultureInfo culture, CancellationToken cancellationToken = default);
        Task TranslateAsync(Slide slide, CultureInfo culture, CancellationToken cancellationToken = default);
        Task ProofreadAsync(Presentation presentation, CultureInfo culture, CancellationToken cancellationToken = default);
        Task ProofreadAsync(Slide slide, CultureInfo culture, CancellationToken cancellationToken = default);
        Task<string> SummarizeAsync(Presentation presentation, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        Task<string> SummarizeAsync(Slide slide, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        Task<string> AskAIAsync(Presentation presentation, string question, CancellationToken cancellationToken = default);
        Task<string> AskAIAsync(Presentation presentation, string question, RagOptions options, CancellationToken cancellationToken = default);

        /// <summary>
        /// PDF translation returns a string instead of a plain Task. A PdfDocumentArea, or a start
        /// and end PdfDocumentPosition, narrows the source.
        /// </summary>
        Task<string> TranslateAsync(PdfDocumentProcessor processor, CultureInfo culture, CancellationToken cancellationToken = default);
        Task<string> TranslateAsync(PdfDocumentProcessor processor, PdfDocumentArea area, CultureInfo culture, CancellationToken cancellationToken = default);
        Task<string> TranslateAsync(PdfDocumentProcessor processor, PdfDocumentPosition startPosition, PdfDocumentPosition endPosition, CultureInfo culture, CancellationToken cancellationToken = default);
        /// <summary>
        /// Summaries accept the same three scopes as translation: the whole file, an area, or the
        /// span between two positions.
        /// </summary>
        Task<string> SummarizeAsync(PdfDocumentProcessor processor, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        Task<string> SummarizeAsync(PdfDocumentProcessor processor, PdfDocumentArea area, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        Task<string> SummarizeAsync(PdfDocumentProcessor processor, PdfDocumentPosition startPosition, PdfDocumentPosition endPosition, SummarizationMode mode = SummarizationMode.Default, CancellationToken cancellationToken = default);
        /// <summary>
        /// PDF questions take the whole processor, with or without RagOptions.
        /// </summary>
        Task<string> AskAIAsync(PdfDocumentProcessor processor, string question, RagOptions options, CancellationToken cancellationToken = default);
        Task<string> AskAIAsync(PdfDocumentProcessor processor, string question, CancellationToken cancellationToken = default);
    }
}
