/*
 * Adds a Translate action to the WPF document preview and PDF viewer controls. The static
 * constructor registers the dependency properties and maps each of those two control types to its
 * behavior source. The command is enabled only when the source reports enabled and at least one
 * configured language allows a menu. Running it builds a request view model whose language list is
 * filtered the same way, with the language saved from the previous run preselected. The request
 * reads the text for the chosen source key and sends it with the target culture name to the
 * translation service.
 */
using System;
using DevExpress.Mvvm.UI.Native;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Mvvm;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.PdfViewer;
using DevExpress.AIIntegration.Localization;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;

namespace DevExpress.AIIntegration.Wpf {
	/// <summary>
	/// LanguageInfo elements written directly inside the behavior in XAML are added to Languages.
	/// </summary>
	[ContentProperty(nameof(Languages))]
	public class DocumentTranslateBehavior : DocumentTextBehaviorBase<DocumentTranslateRequestViewModel> {
		public static readonly DependencyProperty TranslateCommandProperty;
		static readonly DependencyPropertyKey TranslateCommandPropertyKey;

		public static readonly DependencyProperty LanguagesProperty;

		/// <summary>
		/// Language chosen in the last dialog. SaveState writes it and InitializeViewModel reads
		/// it; it stays null until the first save.
		/// </summary>
		LanguageInfo lastLanguage;
		static DocumentTranslateBehavior() {
			DependencyPropertyRegistrator<DocumentTranslateBehavior>.New()
				.RegisterReadOnly(nameof(TranslateCommand), out TranslateCommandPropertyKey, out TranslateCommandProperty, default(ICommand))
				.Register(nameof(Languages), out LanguagesProperty, default(List<LanguageInfo>));
			AIBehavior.RegisterBehaviorSource<DevExpress.Xpf.Printing.DocumentPreviewControl, DocumentTranslateBehavior>(rec => new DocumentPreviewBehaviorSource(rec));
			AIBehavior.RegisterBehaviorSource<PdfViewerControl, DocumentTranslateBehavior>(rec => new PdfBehaviorSource(rec));
		}

		public DocumentTranslateBehavior() {
			TranslateCommand = new DelegateCommand(Translate, CanTranslate);
			// SetCurrentValue gives each instance its own empty list in place of the registered
			// null default, and a value set later in XAML or by a binding still replaces it.
			SetCurrentValue(LanguagesProperty, new List<LanguageInfo>());
		}

		public ICommand TranslateCommand {
			get { return (ICommand)GetValue(TranslateCommandProperty); }
			private set { SetValue(TranslateCommandPropertyKey, value); }
		}

		public List<LanguageInfo> Languages {
			get { return (List<LanguageInfo>)GetValue(LanguagesProperty); }
			set { SetValue(LanguagesProperty, value); }
		}

		void Translate() {
			Execute();
		}
		bool CanTranslate() {
			// Uses the same AllowCreateMenu filter as InitializeViewModel, so when the command is
			// enabled, the filtered list there has at least one entry.
			return BehaviorSource.IsEnabled(this) && Languages != null && Languages.Any(x => x.AllowCreateMenu());
		}

		protected override ItemInfo BuildItem() {
			return new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.Translate),
				Command = TranslateCommand,
				GetIsEnabled = CanTranslate
			};
		}

		protected override void InitializeViewModel(DocumentTranslateRequestViewModel viewModel) {
			base.InitializeViewModel(viewModel);
			var languages = Languages.Where(x => x.AllowCreateMenu()).ToList();
			viewModel.Languages = languages;
			// Reuses the previous choice only if its culture is still in the filtered list. For
			// example, with a last choice of de-DE and a list of [en-US, de-DE], de-DE is picked;
			// if de-DE is removed, en-US is picked as the first entry.
			viewModel.Parameters.Language = languages.FirstOrDefault(x => x.Culture == lastLanguage?.Culture) ?? languages.First();
		}
		protected override void SaveState(DocumentTranslateRequestViewModel viewModel) {
			base.SaveState(viewModel);
			lastLanguage = viewModel.Parameters.Language;
		}
		protected override DocumentTranslateRequestViewModel CreateViewModel(DocumentRequestParameters parameters,
			RequestService service, Action<ControlResult> apply) {
			return new DocumentTranslateRequestViewModel(parameters, service, Apply);
		}
		protected override async Task<TextResponse> ExecuteRequest(DocumentRequestParameters requestParameters, CancellationToken token) {
			string text = await BehaviorSource.GetTextAsync(requestParameters.TextSource.Key);
			// The target language travels as the culture name string, for example "fr-FR", not as
			// a CultureInfo object.
			var translateRequest = new TranslateRequest(text, requestParameters.Language.Culture.Name) {
				Options = { PromptAugmentation = PromptAugmentation }
			};
			var container = AIExtensionsContainerDesktop.Default;
			return await AIIntegration.TranslateAsync(container, translateRequest, token);
		}
	}
}
