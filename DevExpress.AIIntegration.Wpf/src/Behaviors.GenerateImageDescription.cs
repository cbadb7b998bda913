/*
 * Adds an image-description command for RichEditControl and SpreadsheetControl.
 * GenerateImageDescriptionAsync takes the image bytes from the behavior source and encodes them as
 * Base64 text for the request. It copies Temperature and PromptAugmentation into the request
 * options and runs the call through the inherited ProcessRequest with a cancellation token. The
 * returned ControlResult is then applied to the control.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.Spreadsheet;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System;
using DevExpress.AIIntegration.Localization;

namespace DevExpress.AIIntegration.Wpf {
	public class GenerateImageDescriptionBehavior : TextModificationBehavior {
		public static readonly DependencyProperty GenerateImageDescriptionCommandProperty;
		static readonly DependencyPropertyKey GenerateImageDescriptionCommandPropertyKey;
		static GenerateImageDescriptionBehavior() {
			DependencyPropertyRegistrator<GenerateImageDescriptionBehavior>.New()
				.RegisterReadOnly(nameof(GenerateImageDescriptionCommand), out GenerateImageDescriptionCommandPropertyKey, out GenerateImageDescriptionCommandProperty, default(ICommand));
			AIBehavior.RegisterBehaviorSource<RichEditControl, GenerateImageDescriptionBehavior>(rec => new RichEditBehaviorSource(rec));
			AIBehavior.RegisterBehaviorSource<SpreadsheetControl, GenerateImageDescriptionBehavior>(sc => new SpreadsheetBehaviorSource(sc));
		}
		public GenerateImageDescriptionBehavior() {
			GenerateImageDescriptionCommand = CreateCommand(GenerateImageDescriptionAsync, CanExecute);
		}
		public ICommand GenerateImageDescriptionCommand {
			get { return (ICommand)GetValue(GenerateImageDescriptionCommandProperty); }
			private set { SetValue(GenerateImageDescriptionCommandPropertyKey, value); }
		}
		public async Task GenerateImageDescriptionAsync() {
			// Calling this method directly while it is disabled throws instead of sending a
			// request; the command uses the same predicate.
			if(!CanExecute())
				throw new InvalidOperationException();
			byte[] image = ImageProviderBehaviorSource.GetImage();
			// Base64 turns every 3 bytes into 4 characters, so a 300 KB image becomes about 400 KB
			// of request text. Convert.ToBase64String throws ArgumentNullException if GetImage
			// returns null.
			GenerateImageDescriptionRequest request = new GenerateImageDescriptionRequest(Convert.ToBase64String(image));
			request.Options.Temperature = Temperature;
			request.Options.PromptAugmentation = PromptAugmentation;
			var container = AIExtensionsContainerDesktop.Default;
			// The token comes from ProcessRequest and is passed straight to the service call, so
			// cancelling aborts the pending request.
			ControlResult result = await ProcessRequest(async (token) => {
				var response = await AIIntegration.GenerateImageDescriptionAsync(container, request, token);
				return response;
			});
			// When the call starts on the UI thread, the await resumes there, so Apply runs on the
			// control's thread.
			Apply(result);
		}
		protected override ItemInfo BuildItem() {
			return new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.GenerateImageDescription),
				Command = GenerateImageDescriptionCommand,
				GetIsEnabled = CanExecute
			};
		}
		/// <summary>
		/// The cast throws InvalidCastException if the attached source does not implement
		/// IImageDescriptionBehaviorSource.
		/// </summary>
		IImageDescriptionBehaviorSource ImageProviderBehaviorSource => (IImageDescriptionBehaviorSource)BehaviorSource;
	}
}
