/*
 * Adds in-place AI translation to DocumentPreviewControl. On attach, it creates the source adapter
 * and listens for menu customization, document changes and publish queries. The menu it builds has
 * one submenu per available text source, and under each one an item for every language allowed in
 * menus; each item runs TranslateAsync on the source with the chosen pair. The behavior also acts
 * as the translation service: Localize sends strings to the AI in JSON chunks. A single
 * translation container is registered as a service on the current printing system and cleared when
 * the document changes. Its HasAITranslation flag controls the revert item and the warning shown
 * before publishing.
 */
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Printing.Internal;
using DevExpress.AIIntegration.Reporting.Common.Extensions;
// Where the AI core and reporting stand-ins hold IAIExtension, ReportingChunksHelper and LocalizeRequest.
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Reporting.Common.Native.Services;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Mvvm.UI.ViewModel;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Exports;
using DevExpress.Xpf.Printing.Import;
using DevExpress.Xpf.Printing.PreviewControl.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.DataNodes;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.AIIntegration.Wpf {
	/// <summary>
	/// Languages is the XAML content property, so LanguageInfo elements written inside the
	/// behavior's tag fill this list.
	/// </summary>
	[ContentProperty(nameof(Languages))]
	public class DocumentTranslateInlineBehavior : AIBehavior, IDocumentTranslationService {
		public static readonly DependencyProperty LanguagesProperty;
		public static readonly DependencyProperty TemperatureProperty;
		public static readonly DependencyProperty PromptAugmentationProperty;

		static DocumentTranslateInlineBehavior() {
			DependencyPropertyRegistrator<DocumentTranslateInlineBehavior>.New().
				Register(nameof(Temperature), out TemperatureProperty, default(float?)).
				Register(nameof(Languages), out LanguagesProperty, default(List<LanguageInfo>)).
				Register(nameof(PromptAugmentation), out PromptAugmentationProperty, default(string));
			AIBehavior.RegisterBehaviorSource<DocumentPreviewControl, DocumentTranslateInlineBehavior>(
				rec => new DocumentPreviewInlineTranslationBehaviorSource(rec));
		}
		public DocumentTranslateInlineBehavior() {
			TranslateCommand = new DelegateCommand<DocumentInlineTranslationItemInfo>(
				x => TranslateAsync(x),
				x => CanTranslate(x));
			RevertTranslationCommand = new DelegateCommand(
				() => RevertTranslation(),
				() => CanRevertTranslation());
			// One container per behavior, moved between printing systems by OnDocumentChanged.
			TranslationStorage = new AITranslationContainer(this);
			// Each instance gets its own empty list instead of the registered null default.
			// SetCurrentValue leaves the value open to being replaced by a binding or style.
			SetCurrentValue(LanguagesProperty, new List<LanguageInfo>());
		}

		public float? Temperature {
			get { return (float?)GetValue(TemperatureProperty); }
			set { SetValue(TemperatureProperty, value); }
		}

		public List<LanguageInfo> Languages {
			get { return (List<LanguageInfo>)GetValue(LanguagesProperty); }
			set { SetValue(LanguagesProperty, value); }
		}
		public string PromptAugmentation {
			get { return (string)GetValue(PromptAugmentationProperty); }
			set { SetValue(PromptAugmentationProperty, value); }
		}
		internal DocumentPreviewInlineTranslationBehaviorSource BehaviorSource { get; private set; }
		internal System.Windows.Input.ICommand TranslateCommand { get; }
		internal System.Windows.Input.ICommand RevertTranslationCommand { get; }
		AITranslationContainer TranslationStorage { get; set; }
		/// <summary>
		/// A null item or a language not allowed in menus throws instead of being ignored.
		/// CanTranslate checks only for null, so the language check is made here.
		/// </summary>
		Task TranslateAsync(DocumentInlineTranslationItemInfo info) {
			if(info == null)
				throw new ArgumentNullException(nameof(info));
			if(!info.LanguageInfo.AllowCreateMenu())
				throw new ArgumentException(null, nameof(info));
			string languageName = info.LanguageInfo.Culture.Name;
			return BehaviorSource.TranslateAsync(info.LanguageInfo, info.Source);
		}
		/// <summary>
		/// BehaviorSource is null before attach and after detach, so the command is disabled at
		/// those times.
		/// </summary>
		bool CanTranslate(DocumentInlineTranslationItemInfo info) {
			return info != null && BehaviorSource != null && BehaviorSource.IsEnabled(this);
		}
		Task RevertTranslation() {
			return BehaviorSource.RevertTranslation();
		}
		bool CanRevertTranslation() {
			// Revert is available only while the storage holds AI translations.
			return BehaviorSource != null && BehaviorSource.IsEnabled(this) && TranslationStorage != null && TranslationStorage.HasAITranslation;
		}
		protected override void OnAttached() {
			base.OnAttached();
			// The cast depends on the factory registered for DocumentPreviewControl, which creates
			// this source type.
			BehaviorSource = (DocumentPreviewInlineTranslationBehaviorSource)CreateBehaviorSource(AssociatedObject, this);
			BehaviorSource.CustomizeMenu += OnCustomizeMenu;
			BehaviorSource.DocumentChanged += OnDocumentChanged;
			BehaviorSource.QueryPublish += OnQueryPublish;
			BehaviorSource.SubscribeToComponent(this);
		}
		protected override void OnDetaching() {
			if(BehaviorSource != null) {
				BehaviorSource.CustomizeMenu -= OnCustomizeMenu;
				BehaviorSource.UnsubscribeFromComponent(this);
			}
			// Clearing the source makes both commands' CanExecute return false until the next
			// attach.
			BehaviorSource = null;
			base.OnDetaching();
		}
		/// <summary>
		/// The storage follows the document. It is removed from the old printing system and emptied
		/// so that no translations carry over, then added to the new printing system if there is
		/// one.
		/// </summary>
		void OnDocumentChanged(object sender, PrintingSystemChangedEventArgs e) {
			var oldPS = e.OldValue;
			oldPS?.RemoveService<AITranslationContainer>();
			TranslationStorage.Clear();
			var newPS = e.NewValue;
			if(newPS == null)
				return;
			newPS.AddService(TranslationStorage);
		}
		/// <summary>
		/// When the document holds AI translations, the user is asked to confirm; choosing Cancel
		/// sets e.Cancel and stops the publish.
		/// </summary>
		void OnQueryPublish(object sender, System.ComponentModel.CancelEventArgs e) {
			if(!TranslationStorage.HasAITranslation)
				return;
			MessageBoxResult cancel = DevExpress.Xpf.Core.ThemedMessageBox.Show(AIIntegrationLocalizer.GetString(AIIntegrationStringId.ExportWithTranslationQuery),
				AIIntegrationLocalizer.GetString(AIIntegrationStringId.MessageBoxAIWarning),
				MessageBoxButton.OKCancel);
			if(cancel == MessageBoxResult.Cancel)
				e.Cancel = true;
		}
		void OnCustomizeMenu(object sender, CustomizeMenuEventArgs e) {
			var itemInfo = BuildTranslateMenuItem();
			// An item without an enablement check counts as enabled.
			bool isEnabled = itemInfo.GetIsEnabled?.Invoke() ?? true;
			// The item is ensured in each menu form that is present, and both can be filled in the
			// same call.
			if(e.ContextMenu != null) {
				var menuItem = MenuCustomizationHelper.EnsureItem(e.ContextMenu, itemInfo, true);
				menuItem.IsEnabled = isEnabled;
			}
			if(e.PopupMenu != null) {
				var menuItem = MenuCustomizationHelper.EnsureItem(e.PopupMenu.Items, itemInfo, true);
				menuItem.IsEnabled = isEnabled;
			}
		}
		ItemInfo BuildTranslateMenuItem() {
			var sources = BehaviorSource.GetAvailableTextSources();
			// For example, with Document and Page sources and French and German allowed, the
			// result is Translate > Document > French, German and Translate > Page > French,
			// German. Each leaf passes a parameter that pairs its source with its language.
			var itemInfo = new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DocumentTranslateInlineMenuItem),
				GetIsEnabled = CanTranslateCore,
				Items = sources.Select(source => new ItemInfo() {
					Caption = GetSourceItemText(source),
					Items = Languages.Where(x => x.AllowCreateMenu()).Select(language => new ItemInfo() {
						Caption = language.LanguageName,
						Command = TranslateCommand,
						CommandParameter = new DocumentInlineTranslationItemInfo(source, language)
					}).ToList()
				}).ToList()
			};
			// The menu is rebuilt on every customization, so the revert item appears only while
			// translations exist and always comes after the source submenus.
			if(TranslationStorage.HasAITranslation) {
				itemInfo.Items.Add(new ItemInfo() {
					Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DocumentTranslateRevertInlineMenuItem),
					Command = RevertTranslationCommand
				});
			}
			return itemInfo;
		}
		string GetSourceItemText(DocumentTextSource documentTextSource) {
			switch(documentTextSource) {
				case DocumentTextSource.Document:
					return AIIntegrationStringId.DocumentTranslateInlineDocument.GetString();
				case DocumentTextSource.Page:
					return AIIntegrationStringId.DocumentTranslateInlinePage.GetString();
				case DocumentTextSource.Selection:
					return AIIntegrationStringId.DocumentTranslateInlineSelection.GetString();
				default:
					// A source value without a caption makes the menu build fail.
					throw new InvalidOperationException();
			}
		}
		bool CanTranslateCore() {
			// A null or empty Languages list, or one with no language allowed in menus, disables
			// the whole translate item.
			return BehaviorSource.IsEnabled(this) && (Languages?.Any(x => x.AllowCreateMenu()) ?? false);
		}
		#region IDocumentTranslationService
		/// <summary>
		/// Strings are split into chunks, and each chunk is sent as a JSON array. The results are
		/// joined in chunk order, so output positions match input positions as long as each
		/// response has exactly one entry per string in its chunk.
		/// </summary>
		async Task<List<string>> IDocumentTranslationService.Localize(List<string> strings, string toLanguage, CancellationToken cancellationToken) {
			var localized = new List<string>();
			var container = AIExtensionsContainerDesktop.Default;
			var chunks = ReportingChunksHelper.SplitStringsToChunks(strings);
			foreach(var chunk in chunks) {
				var json = JsonSerializer.Serialize(chunk.ToArray());
				var request = new LocalizeRequest(json, toLanguage);
				// Temperature is set only when it has a value; otherwise the request's own default
				// stays. Prompt augmentation is always copied, even when it is null.
				if(Temperature.HasValue)
					request.Options.Temperature = Temperature;
				request.Options.PromptAugmentation = PromptAugmentation;
				// The extension is looked up by request type in the default container, once for
				// every chunk.
				IAIExtension<LocalizeRequest, DevExpress.AIIntegration.Extensions.TextResponse> extension = AIIntegration.ExtensionByRequestOrAIExtensionType<LocalizeRequest>(container, null);
				var result = await extension.ExecuteAsync(request, cancellationToken);
				// An empty response keeps the chunk's original strings, so later strings still
				// line up with their originals.
				if(!string.IsNullOrEmpty(result?.Response)) {
					localized.AddRange(JsonSerializer.Deserialize<List<string>>(result.Response));
				} else {
					localized.AddRange(chunk);
				}
			}
			return localized;
		}
		/// <summary>
		/// The document is read through the behavior source, so it is whichever document is shown
		/// at that moment.
		/// </summary>
		DevExpress.XtraPrinting.Document IDocumentTranslationService.Document { get { return BehaviorSource.Document; } }
		#endregion IDocumentTranslationService
	}
}
