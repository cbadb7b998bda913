/*
 * Routes presentation, word-processing and PDF documents to AI extensions for translation,
 * proofreading, summarizing and question answering. Translation and proofreading of presentations
 * and word-processing documents export the document text as a JSON list of items. The list goes
 * through the extensions container, and the items returned across streamed response chunks are
 * collected and written back in the order they were exported. PDF translation, summaries and
 * answers work on plain text and return a string. The RAG overloads of AskAIAsync first narrow the
 * context to chunks found by semantic search. Every call goes through the one container given to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Docs;
using DevExpress.AIIntegration.Docs.Extensions;
using DevExpress.AIIntegration.Docs.Extensions.ImportExport;
using DevExpress.AIIntegration.Docs.Extensions.Proofread;
using DevExpress.AIIntegration.Docs.Extensions.Summarize;
using DevExpress.AIIntegration.Docs.Extensions.Translation;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.SemanticSearch.Internal;
using DevExpress.Docs.Office;
using DevExpress.Docs.Presentation;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.AIIntegration.Docs {
	/// <summary>
	/// Keeps no state beyond the container, so separate calls share only that container.
	/// </summary>
	public class AIDocProcessingService : IAIDocProcessingService {
		/// <summary>
		/// Set once in the constructor; the guard there rejects null.
		/// </summary>
		readonly IAIExtensionsContainer container;
		public Task TranslateAsync(Presentation presentation, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) =>
			TranslateCoreAsync(presentation.EnumerateTextRuns(), culture, cancellationToken);
		public Task TranslateAsync(Slide slide, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) =>
			TranslateCoreAsync(slide.EnumerateTextRuns(), culture, cancellationToken);
		public Task ProofreadAsync(Presentation presentation, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) =>
			ProofreadCoreAsync(presentation.EnumerateTextRuns(), culture, cancellationToken);
		public Task ProofreadAsync(Slide slide, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) =>
			ProofreadCoreAsync(slide.EnumerateTextRuns(), culture, cancellationToken);
		public Task<string> SummarizeAsync(Presentation presentation, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) =>
			SummarizeCoreAsync(presentation.EnumerateTextRuns(), mode, cancellationToken);
		public Task<string> SummarizeAsync(Slide slide, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) =>
			SummarizeCoreAsync(slide.EnumerateTextRuns(), mode, cancellationToken);
		/// <summary>
		/// Without RAG options, the whole presentation text is concatenated and sent as the
		/// context.
		/// </summary>
		public Task<string> AskAIAsync(Presentation presentation, string question, CancellationToken cancellationToken = default) =>
			AskAIAsyncCore(string.Concat(presentation.EnumerateTextRuns().GetPresentationText()), question, cancellationToken);
		/// <summary>
		/// With RAG options, only semantically matched chunks of the presentation become the
		/// context, which keeps the request smaller than sending the full text.
		/// </summary>
		public async Task<string> AskAIAsync(Presentation presentation, string question, RagOptions options, CancellationToken cancellationToken = default) {
			IChunkExtractor processor = new PresentationChunkExtractor(presentation);
			string context = await GetAskAIContext(processor, question, options, cancellationToken);
			return await AskAIAsyncCore(context, question, cancellationToken);
		}
		/// <summary>
		/// The run sequence is enumerated twice, once by CreateRequest and once by ApplyResponse,
		/// so both passes must yield the runs in the same order. The returned items must also keep
		/// the request order for each result to land on the run it came from.
		/// </summary>
		async Task TranslateCoreAsync(IEnumerable<OfficeTextRun> textRuns, System.Globalization.CultureInfo culture, CancellationToken cancellationToken) {
			string request = CreateRequest(textRuns);
			List<IChangeTextItem> items = await GetChangeTextItemsAsync<DocumentTranslationRequest, DocumentTranslationResponse>(container, new DocumentTranslationRequest(request, culture), cancellationToken);
			ApplyResponse(textRuns, items);
		}
		/// <summary>
		/// Follows the same export, request and write-back path as translation, but uses the
		/// proofread request and response types.
		/// </summary>
		async Task ProofreadCoreAsync(IEnumerable<OfficeTextRun> textRuns, System.Globalization.CultureInfo culture, CancellationToken cancellationToken) {
			string request = CreateRequest(textRuns);
			List<IChangeTextItem> items = await GetChangeTextItemsAsync<DocumentProofreadRequest, DocumentProofreadResponse>(container, new DocumentProofreadRequest(request, culture), cancellationToken);
			ApplyResponse(textRuns, items);
		}
		Task<string> SummarizeCoreAsync(IEnumerable<OfficeTextRun> textRuns, SummarizationMode mode, CancellationToken cancellationToken) {
			string textToSummarize = string.Concat(textRuns.GetPresentationText());
			SummarizeExtension extension = new SummarizeExtension(container, mode);
			return GetTextResultAsync(extension, extension.CreateSummaryRequest(textToSummarize), cancellationToken);
		}
		/// <summary>
		/// Builds one TranslationItem per text entry and serializes the list to JSON. Proofreading
		/// of presentations reuses this translation item shape. ApplyResponse later consumes one
		/// item per run, line breaks included.
		/// </summary>
		static string CreateRequest(IEnumerable<OfficeTextRun> textRuns) {
			List<TranslationItem> items = textRuns
				.GetPresentationText()
				.Select(text => new TranslationItem(text))
				.ToList();
			return AIJsonSerializer.Serialize(items);
		}
		#region ApplyResponse
		/// <summary>
		/// Walks runs and items in lockstep. For runs [TextRun, TextLineBreak, TextField] and items
		/// [a, b, c], the first run gets a, the line break consumes b without writing, and the
		/// field gets c. With fewer items than runs it stops early and leaves the rest unchanged,
		/// and extra items are ignored. Any other run type throws, and runs already written before
		/// that point stay changed.
		/// </summary>
		static void ApplyResponse(IEnumerable<OfficeTextRun> textRuns, List<IChangeTextItem> items) {
			int index = 0;
			foreach (OfficeTextRun run in textRuns) {
				if (index >= items.Count) return;
				switch (run) {
					case TextRun textRun:
						textRun.Text = items[index].Result;
						index++;
						break;
					case TextField field:
						field.Text = items[index].Result;
						index++;
						break;
					// The line break still takes an item slot so the indices of the following runs
					// stay aligned with the request.
					case TextLineBreak:
						index++;
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}
		#endregion
		public async Task<string> AskAIAsync(RichEditDocumentServer wordProcessor, string question, RagOptions options, CancellationToken cancellationToken = default) {
			IChunkExtractor processor = new RichEditChunkExtractor(wordProcessor);
			string context = await GetAskAIContext(processor, question, options, cancellationToken);
			return await AskAIAsyncCore(context, question, cancellationToken);
		}
		/// <summary>
		/// Sends the full document text as context, with no semantic search.
		/// </summary>
		public async Task<string> AskAIAsync(RichEditDocumentServer wordProcessor, string question, CancellationToken cancellationToken = default) {
			var context = WordProcessorHelper.GetText(wordProcessor);
			var result = await AskAIAsyncCore(context, question, cancellationToken);
			return result;
		}
		public async Task<string> SummarizeAsync(RichEditDocumentServer wordProcessor, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) {
			var context = WordProcessorHelper.GetText(wordProcessor);
			var result = await SummarizeAsyncCore(context, mode, cancellationToken);
			return result;
		}
		/// <summary>
		/// Summarizes only the text inside the range, read through GetDocumentRangeText.
		/// </summary>
		public async Task<string> SummarizeAsync(DocumentRange documentRange, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) {
			var context = GetDocumentRangeText(documentRange);
			var result = await SummarizeAsyncCore(context, mode, cancellationToken);
			return result;
		}
		async Task<string> SummarizeAsyncCore(string documentText, SummarizationMode mode, CancellationToken cancellationToken) {
			SummarizeExtension extension = new SummarizeExtension(container, mode);
			string result = await GetTextResultAsync(extension, extension.CreateSummaryRequest(documentText), cancellationToken);
			return result;
		}
		/// <summary>
		/// The cast requires the range to be a NativeDocumentRange; any other implementation raises
		/// InvalidCastException.
		/// </summary>
		internal string GetDocumentRangeText(DocumentRange documentRange) {
			var model = ((NativeDocumentRange)documentRange).MainDocument;
			return model.GetText(documentRange);
		}
		/// <summary>
		/// Each piece table is proofread as its own request covering runs 0 through Count - 1; a
		/// table with 5 runs sends runs 0 to 4. The tables are awaited one after another, so a
		/// failure stops the remaining tables while earlier ones stay modified.
		/// </summary>
		public async Task ProofreadAsync(RichEditDocumentServer wordProcessor, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			foreach (PieceTable pieceTable in wordProcessor.Model.DocumentModel.GetPieceTables()) {
				await ProofreadCoreAsync(container, pieceTable, culture, new RunIndex(0), new RunIndex(pieceTable.Runs.Count - 1), cancellationToken);
			}
		}
		/// <summary>
		/// Uses the run indices of the range's start and end positions within the range's own piece
		/// table.
		/// </summary>
		public async Task ProofreadAsync(DocumentRange documentRange, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			var pieceTable = ((NativeDocumentRange)documentRange).PieceTable;
			var startRunIndex = documentRange.Start.ModelPosition.RunIndex;
			var endRunIndex = documentRange.End.ModelPosition.RunIndex;
			await ProofreadCoreAsync(container, pieceTable, culture, startRunIndex, endRunIndex, cancellationToken);
		}
		/// <summary>
		/// The importer receives the same start and end that the exporter used, so the returned
		/// items map back onto the runs they were taken from.
		/// </summary>
		async Task ProofreadCoreAsync(IAIExtensionsContainer container, PieceTable pieceTable, System.Globalization.CultureInfo culture, RunIndex start, RunIndex end, CancellationToken cancellationToken) {
			DocumentProofreadRequest request = CreateProofreadRequest(pieceTable, culture, start, end);
			List<IChangeTextItem> items = await GetChangeTextItemsAsync<DocumentProofreadRequest, DocumentProofreadResponse>(container, request, cancellationToken);
			// The importer is created only after the response arrives; if the request throws, the
			// piece table is left untouched.
			AITextImporter importer = new AITextImporter(pieceTable);
			importer.Import(items, start, end);
		}
		/// <summary>
		/// Mirrors the piece-table loop of ProofreadAsync, with translation requests.
		/// </summary>
		public async Task TranslateAsync(RichEditDocumentServer wordProcessor, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			foreach (PieceTable pieceTable in wordProcessor.Model.DocumentModel.GetPieceTables()) {
				await TranslateCoreAsync(pieceTable, culture, new RunIndex(0), new RunIndex(pieceTable.Runs.Count - 1), cancellationToken);
			}
		}
		public async Task TranslateAsync(DocumentRange documentRange, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			var pieceTable = ((NativeDocumentRange)documentRange).PieceTable;
			var startRunIndex = documentRange.Start.ModelPosition.RunIndex;
			var endRunIndex = documentRange.End.ModelPosition.RunIndex;
			await TranslateCoreAsync(pieceTable, culture, startRunIndex, endRunIndex, cancellationToken);
		}
		/// <summary>
		/// Export, request and import happen in this order for a single run span; the request text
		/// reflects the piece table as it stood before the await.
		/// </summary>
		async Task TranslateCoreAsync(PieceTable pieceTable, System.Globalization.CultureInfo culture, RunIndex start, RunIndex end, CancellationToken cancellationToken) {
			DocumentTranslationRequest request = CreateTranslationRequest(pieceTable, culture, start, end);
			List<IChangeTextItem> items = await GetChangeTextItemsAsync<DocumentTranslationRequest, DocumentTranslationResponse>(container, request, cancellationToken);
			AITextImporter importer = new AITextImporter(pieceTable);
			importer.Import(items, start, end);
		}
		/// <summary>
		/// Each exported text becomes a ProofreadItem with an empty second value, and the list is
		/// serialized to JSON. The item count equals the exporter's result count.
		/// </summary>
		DocumentProofreadRequest CreateProofreadRequest(PieceTable pieceTable, System.Globalization.CultureInfo culture, RunIndex start, RunIndex end) {
			AITextExporter exporter = new AITextExporter(pieceTable);
			exporter.Export(start, end);
			List<string> texts = exporter.GetResult();
			var items = new List<ProofreadItem>();
			for (int i = 0; i < texts.Count; i++) {
				items.Add(new ProofreadItem(texts[i], string.Empty));
			}
			var request = AIJsonSerializer.Serialize(items);
			return new DocumentProofreadRequest(request, culture);
		}
		/// <summary>
		/// Same shape as CreateProofreadRequest, but it wraps the texts in TranslationItem and
		/// builds a translation request.
		/// </summary>
		DocumentTranslationRequest CreateTranslationRequest(PieceTable pieceTable, System.Globalization.CultureInfo culture, RunIndex start, RunIndex end) {
			AITextExporter exporter = new AITextExporter(pieceTable);
			exporter.Export(start, end);
			List<string> texts = exporter.GetResult();
			var items = new List<TranslationItem>();
			for (int i = 0; i < texts.Count; i++) {
				items.Add(new TranslationItem(texts[i], string.Empty));
			}
			var request = AIJsonSerializer.Serialize(items);
			return new DocumentTranslationRequest(request, culture);
		}
		/// <summary>
		/// PDF translation returns the translated text as a string and does not write anything back
		/// into the document.
		/// </summary>
		public Task<string> TranslateAsync(PdfDocumentProcessor processor, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			return TranslateCoreAsync(processor.GetText(), culture, cancellationToken);
		}
		public Task<string> TranslateAsync(PdfDocumentProcessor processor, PdfDocumentArea area, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			return TranslateCoreAsync(processor.GetText(area), culture, cancellationToken);
		}
		/// <summary>
		/// Only the text between the two positions, as returned by the processor, is translated.
		/// </summary>
		public Task<string> TranslateAsync(PdfDocumentProcessor processor, PdfDocumentPosition startPosition, PdfDocumentPosition endPosition, System.Globalization.CultureInfo culture, CancellationToken cancellationToken = default) {
			return TranslateCoreAsync(processor.GetText(startPosition, endPosition), culture, cancellationToken);
		}
		public Task<string> SummarizeAsync(PdfDocumentProcessor processor, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) {
			return SummarizeCoreAsync(processor.GetText(), mode, cancellationToken);
		}
		public Task<string> SummarizeAsync(PdfDocumentProcessor processor, PdfDocumentArea area, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) {
			return SummarizeCoreAsync(processor.GetText(area), mode, cancellationToken);
		}
		public Task<string> SummarizeAsync(PdfDocumentProcessor processor, PdfDocumentPosition startPosition, PdfDocumentPosition endPosition, SummarizationMode mode = SummarizationMode.DefaultMode, CancellationToken cancellationToken = default) {
			return SummarizeCoreAsync(processor.GetText(startPosition, endPosition), mode, cancellationToken);
		}
		/// <summary>
		/// Semantic search runs over chunks taken from the PDF, and the joined matches form the
		/// question's context.
		/// </summary>
		public async Task<string> AskAIAsync(PdfDocumentProcessor processor, string question, RagOptions options, CancellationToken cancellationToken = default) {
			IChunkExtractor processorHelper = new PdfChunkExtractor(processor);
			string context = await GetAskAIContext(processorHelper, question, options, cancellationToken);
			return await AskAIAsyncCore(context, question, cancellationToken);
		}
		public async Task<string> AskAIAsync(PdfDocumentProcessor processor, string question, CancellationToken cancellationToken = default) {
			string result = await AskAIAsyncCore(processor.GetText(), question, cancellationToken);
			return result;
		}
		/// <summary>
		/// Passes culture.Name as the target language; for example, a German culture for Germany
		/// gives "de-DE".
		/// </summary>
		Task<string> TranslateCoreAsync(string text, System.Globalization.CultureInfo culture, CancellationToken cancellationToken) {
			var extension = AIIntegration.CreateTranslateExtension(container: container);
			var translateContext = new TranslateRequest(text, culture.Name);
			return GetTextResultAsync(extension, translateContext, cancellationToken);
		}
		/// <summary>
		/// Creates a new SummarizeExtension for each call, so the mode applies only to this
		/// request.
		/// </summary>
		Task<string> SummarizeCoreAsync(string text, SummarizationMode mode, CancellationToken cancellationToken) {
			SummarizeExtension summarize = new SummarizeExtension(container, mode);
			var request = summarize.CreateSummaryRequest(text);
			return GetTextResultAsync(summarize, request, cancellationToken);
		}
		/// <summary>
		/// Docs extensions are registered only when the container is the concrete
		/// AIExtensionsContainer; other implementations are stored as given.
		/// </summary>
		public AIDocProcessingService(IAIExtensionsContainer container) {
			Guard.ArgumentNotNull(container, nameof(container));
			this.container = container;
			if (container is AIExtensionsContainer extensionContainer) {
				AIIntegrationDocs.RegisterDocsExtensions(extensionContainer);
			}
		}
		#region shared
		/// <summary>
		/// Any non-Finish status is first checked by ProcessResponseErrorStatus, which throws for
		/// error statuses. Ongoing chunks are not appended, MoreData chunks are appended, and the
		/// final Finish chunk is always appended. Each piece is followed by a newline, so MoreData
		/// "A" then Finish "B" gives A, newline, B, newline.
		/// </summary>
		internal static async Task<string> GetTextResultAsync<TRequest>(IAIExtension<TRequest, TextResponse> extension, TRequest request, CancellationToken cancellationToken)
			where TRequest : TextRequest {
			StringBuilder stringBuilder = new StringBuilder();
			TextResponse response = await extension.ExecuteAsync(request, cancellationToken);
			while (response.Status != ResponseStatus.Finish) {
				ProcessResponseErrorStatus(response);
				if (response.Status != ResponseStatus.Ongoing)
					stringBuilder.AppendLine(response.Response);
				// Each ContinueAsync call updates the same response object, and the loop then
				// re-reads its status.
				await response.ContinueAsync();
			}
			stringBuilder.AppendLine(response.Response);
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Uses the same status loop as GetTextResultAsync, but it gathers change items instead of
		/// text. Items from MoreData chunks and from the final chunk are appended in arrival order,
		/// and that order is what the write-back code relies on.
		/// </summary>
		internal async Task<List<IChangeTextItem>> GetChangeTextItemsAsync<TRequest, TResponse>(IAIExtensionsContainer container, TRequest request, CancellationToken cancellationToken)
			where TRequest : TextRequest
			where TResponse : ChangeTextResponse {
			List<IChangeTextItem> resultItems = new List<IChangeTextItem>();
			TResponse response = await container.ChangeTextAsync<TRequest, TResponse>(request, cancellationToken);
			while (response.Status != ResponseStatus.Finish) {
				ProcessResponseErrorStatus(response);
				if (response.Status != ResponseStatus.Ongoing)
					resultItems.AddRange(response.GetResultItems());
				await response.ContinueAsync();
			}
			resultItems.AddRange(response.GetResultItems());
			return resultItems;
		}
		/// <summary>
		/// Maps each non-final status to an exception or a return. Ongoing and MoreData return so
		/// the caller keeps polling, and Cancelled becomes OperationCanceledException. Finish is
		/// never passed in by the loops above; it would fall to the default case.
		/// </summary>
		static void ProcessResponseErrorStatus(BaseResponse response) {
			switch (response.Status) {
				case ResponseStatus.None:
					throw new InvalidOperationException($"Translation failed: unknown error occurred.");
				case ResponseStatus.TokenLimitExceeded:
					throw new InvalidOperationException("The input exceeds the token limit");
				case ResponseStatus.InputTooLong:
					throw new InvalidOperationException("The input length exceeds the limit");
				case ResponseStatus.SensitiveContent:
					throw new InvalidOperationException("Sensitive content detected. Please revise your input.");
				case ResponseStatus.Cancelled:
					throw new OperationCanceledException("Translation operation was canceled.");
				case ResponseStatus.Ongoing:
				case ResponseStatus.MoreData:
					return;
				default:
					throw new InvalidOperationException("Unexpected response status: " + response.Status.ToString());
			}
		}
		/// <summary>
		/// Semantic search may return chunks by relevance. Ordering them by Index restores document
		/// order before they are joined with a "---" separator line. Matches with indices 7 and 2
		/// give the text of chunk 2, the separator, then the text of chunk 7.
		/// </summary>
		async Task<string> GetAskAIContext(IChunkExtractor processor, string question, RagOptions options, CancellationToken cancellationToken) {
			AIExtensionsContainer container = this.container as AIExtensionsContainer;
			IEnumerable<DocumentContentChunk> results = await DocumentVectorSearchHelper.SemanticFindAsync(container, processor, options, question, cancellationToken);
			IEnumerable<DocumentContentChunk> sortedResults = results.OrderBy(result => result.Index);
			return string.Join("\n---\n", sortedResults.Select(r => r.DocumentContent));
		}
		/// <summary>
		/// Unlike GetTextResultAsync, intermediate chunks are not accumulated. Errors still throw,
		/// and only the Response of the final Finish state is returned.
		/// </summary>
		async Task<string> AskAIAsyncCore(string context, string question, CancellationToken cancellationToken) {
			AskAIDocsRequest request = new AskAIDocsRequest(context, question);
			TextResponse response = await container.AskAI(request, cancellationToken);
			while (response.Status != ResponseStatus.Finish) {
				ProcessResponseErrorStatus(response);
				await response.ContinueAsync();
			}
			return response.Response;
		}
		#endregion
	}
}
