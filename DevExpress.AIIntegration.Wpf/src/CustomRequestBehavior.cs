/*
 * Adds a free-form prompt action to text editors, rich text editors and PDF viewers. When the
 * command runs, it reads the control's current text and saves the control's state. It then wraps
 * that text, the prompt augmentation and the temperature in a request service, gets a control
 * result from it through GetControlResult, and applies that result. The nested service sends each
 * prompt the user types, together with the captured text, to the default AI extension container.
 * The view model shows an input field whose placeholder depends on whether the control holds any
 * text.
 */
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.Editors;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
namespace DevExpress.AIIntegration.Wpf {
	public class CustomRequestBehavior : TextModificationBehavior {
		public static readonly DependencyProperty CustomRequestCommandProperty;
		static readonly DependencyPropertyKey CustomRequestCommandPropertyKey;
		static CustomRequestBehavior() {
			// The command is a read-only dependency property, so bindings can read it but only the
			// private setter, which holds the key, can assign it.
			DependencyPropertyRegistrator<CustomRequestBehavior>.New().RegisterReadOnly<System.Windows.Input.ICommand>("CustomRequestCommand", out CustomRequestCommandPropertyKey, out CustomRequestCommandProperty, null);
			// Registration is per control type, so attaching this behavior to a TextEdit,
			// RichEditControl or PdfViewerControl picks the matching source adapter.
			AIBehavior.RegisterBehaviorSource<TextEdit, CustomRequestBehavior>(te => new TextEditBehaviorSource(te));
			AIBehavior.RegisterBehaviorSource<RichEditControl, CustomRequestBehavior>(rec => new RichEditBehaviorSource(rec));
			AIBehavior.RegisterBehaviorSource<PdfViewerControl, CustomRequestBehavior>(rec => new PdfBehaviorSource(rec));
		}
		public CustomRequestBehavior() {
			CustomRequestCommand = CreateCommand(CustomRequestAsync);
		}
		public System.Windows.Input.ICommand CustomRequestCommand {
			get { return (System.Windows.Input.ICommand)GetValue(CustomRequestCommandProperty); }
			private set { SetValue(CustomRequestCommandPropertyKey, value); }
		}
		/// <summary>
		/// Everything up to Apply runs synchronously, and the returned task is already completed.
		/// The text is read before the state is saved and the service is built, so the request uses
		/// the text as it was when the command ran.
		/// </summary>
		public Task CustomRequestAsync() {
			string text = BehaviorSource.GetText();
			BehaviorSource.SaveComponentState();
			// PromptAugmentation and Temperature are copied here, so changing them afterwards does
			// not affect this request.
			RequestService service = new RequestService(text, PromptAugmentation, Temperature);
			var controlResult = GetControlResult(service);
			Apply(controlResult);
			return Task.CompletedTask;
		}
		protected override ItemInfo BuildItem() {
			return new ItemInfo() { 
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.CustomRequestMenuItem), 
				Command = CustomRequestCommand, 
				GetIsEnabled = () => BehaviorSource.IsEnabled(this) 
			};
		}
		protected override void InitializeViewModel(CustomRequestViewModel viewModel) {
			viewModel.ResultReady += OnResultReady;
			viewModel.ShowInputField = true;
			viewModel.ControlButtons =  BehaviorSource.GetControlButtons(this);
			// An empty control gets its own placeholder text, because there is no existing text
			// for the prompt to work on.
			viewModel.InputNullText = string.IsNullOrEmpty(BehaviorSource.GetText()) ? AIIntegrationLocalizer.GetString(AIIntegrationStringId.CustomRequest_Input_NullText_Empty) : AIIntegrationLocalizer.GetString(AIIntegrationStringId.CustomRequest_Input_NullText);
		}
		class RequestService : BaseRequestService {
			readonly string text;
			readonly float? temperature;
			readonly string promptAugmentation;
			public RequestService(string text, string promptAugmentation, float? temperature) {
				this.text = text;
				this.temperature = temperature;
				this.promptAugmentation = promptAugmentation;
			}
			protected override async Task<DevExpress.AIIntegration.Extensions.BaseResponse> GenerateInternalAsync(string input, System.Threading.CancellationToken token) {
				var container = DevExpress.AIIntegration.AIExtensionsContainerDesktop.Default;
				// The user's typed prompt and the control text captured when the command ran both
				// go into the request.
				var request = new DevExpress.AIIntegration.Extensions.CustomPromptRequest(input, text) {
					Options = {
						Temperature = temperature,
						PromptAugmentation = promptAugmentation
					}
				};
				var result = await DevExpress.AIIntegration.AIIntegration.CustomPromptAsync(container, request, token);
				return result;
			}
		}
	}
}
