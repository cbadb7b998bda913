/*
 * Adds a summarize command to document preview and PDF viewer controls. Running the command calls
 * the base class's Execute. In its ExecuteRequest override, the behavior fetches the text of the
 * requested source asynchronously. It then sends that text to either the abstractive or the
 * extractive summary call, chosen by SummarizationMode, with the same prompt augmentation in both
 * cases. CreateViewModel builds the summarize dialog model, with Apply as its callback for the
 * result.
 */
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.Printing;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace DevExpress.AIIntegration.Wpf {
	public class DocumentSummarizeBehavior : DocumentTextBehaviorBase<DocumentSummarizeRequestViewModel> {
		public static readonly DependencyProperty SummarizeCommandProperty;
		static readonly DependencyPropertyKey SummarizeCommandPropertyKey;
		public static readonly DependencyProperty SummarizationModeProperty;

		static DocumentSummarizeBehavior() {
			DependencyPropertyRegistrator<DocumentSummarizeBehavior>.New().
				 RegisterReadOnly(nameof(SummarizeCommand), out SummarizeCommandPropertyKey, out SummarizeCommandProperty, null).
				 Register(nameof(SummarizationMode), out SummarizationModeProperty, SummarizationMode.Abstractive);
			AIBehavior.RegisterBehaviorSource<DocumentPreviewControl, DocumentSummarizeBehavior>(rec => new DocumentPreviewBehaviorSource(rec));
			AIBehavior.RegisterBehaviorSource<PdfViewerControl, DocumentSummarizeBehavior>(rec => new PdfBehaviorSource(rec));
		}
		public DocumentSummarizeBehavior() {
			// CanSummarize acts as CanExecute, so the command is disabled whenever the behavior
			// source reports this behavior as disabled.
			SummarizeCommand = new DelegateCommand(Summarize, CanSummarize);
		}
		private void Summarize() {
			Execute();
		}
		private bool CanSummarize() {
			return BehaviorSource.IsEnabled(this);
		}
		public System.Windows.Input.ICommand SummarizeCommand {
			get { return (System.Windows.Input.ICommand)GetValue(SummarizeCommandProperty); }
			private set { SetValue(SummarizeCommandPropertyKey, value); }
		}
		public SummarizationMode SummarizationMode {
			get { return (SummarizationMode)GetValue(SummarizationModeProperty); }
			set { SetValue(SummarizationModeProperty, value); }
		}

		protected override DocumentSummarizeRequestViewModel CreateViewModel(DocumentRequestParameters parameters, RequestService service, Action<ControlResult> apply) {
			// The view model receives the base class's parameters and service, and the behavior's
			// own Apply serves as its callback for a finished result.
			return new DocumentSummarizeRequestViewModel(parameters, service, Apply);
		}

		protected override async Task<TextResponse> ExecuteRequest(DocumentRequestParameters requestParameters, System.Threading.CancellationToken token) {
			// The text is fetched on each request using the key of the chosen text source, so
			// every run summarizes that source's current content.
			string text = await BehaviorSource.GetTextAsync(requestParameters.TextSource.Key);
			var container = DevExpress.AIIntegration.AIExtensionsContainerDesktop.Default;
			
			// Any mode other than Abstractive falls through to the extractive branch.
			if(SummarizationMode == SummarizationMode.Abstractive) {
				var request = new AbstractiveSummaryRequest(text) {
					Options = {
						PromptAugmentation = PromptAugmentation,
					}
				};
				var result = await DevExpress.AIIntegration.AIIntegration.AbstractiveSummaryAsync(container, request, token);
				return result;
			} else {
				var request = new ExtractiveSummaryRequest(text) {
					Options = {
						PromptAugmentation = PromptAugmentation,
					}
				};
				var result = await DevExpress.AIIntegration.AIIntegration.ExtractiveSummaryAsync(container, request, token);
				return result;
			}

		}

		protected override ItemInfo BuildItem() {
			return new ItemInfo() { 
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DocumentSummarizeMenuItem), 
				Command = SummarizeCommand, 
				GetIsEnabled = () => CanSummarize()
			};
		}
	}
}
