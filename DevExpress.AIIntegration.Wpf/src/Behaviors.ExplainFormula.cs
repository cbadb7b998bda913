/*
 * Adds an Explain Formula command that is registered only for SpreadsheetControl.
 * ExplainFormulaAsync reads the formula from the behavior source and wraps it in a request that
 * carries this behavior's Temperature and PromptAugmentation. It runs the call through the
 * inherited ProcessRequest, which supplies the cancellation token, and then hands the resulting
 * ControlResult to Apply.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Spreadsheet;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.AIIntegration.Localization;

namespace DevExpress.AIIntegration.Wpf {
	public class ExplainFormulaBehavior : TextModificationBehavior {
		public static readonly DependencyProperty ExplainFormulaCommandProperty;
		static readonly DependencyPropertyKey ExplainFormulaCommandPropertyKey;
		static ExplainFormulaBehavior() {
			DependencyPropertyRegistrator<ExplainFormulaBehavior>.New()
				.RegisterReadOnly(nameof(ExplainFormulaCommand), out ExplainFormulaCommandPropertyKey, out ExplainFormulaCommandProperty, default(ICommand));
			AIBehavior.RegisterBehaviorSource<SpreadsheetControl, ExplainFormulaBehavior>(sc => new SpreadsheetBehaviorSource(sc));
		}
		public ExplainFormulaBehavior() {
			ExplainFormulaCommand = CreateCommand(ExplainFormulaAsync, CanExecute);
		}
		public ICommand ExplainFormulaCommand {
			get { return (ICommand)GetValue(ExplainFormulaCommandProperty); }
			private set { SetValue(ExplainFormulaCommandPropertyKey, value); }
		}
		public async Task ExplainFormulaAsync() {
			// Calling this method directly while it is disabled throws instead of sending a
			// request; the command is built with the same CanExecute predicate.
			if(!CanExecute())
				throw new InvalidOperationException();
			string input = FormulaProviderBehaviorSource.GetFormula();
			ExplainFormulaRequest request = new ExplainFormulaRequest(input);
			request.Options.Temperature = Temperature;
			request.Options.PromptAugmentation = PromptAugmentation;
			var container = AIExtensionsContainerDesktop.Default;
			// ProcessRequest supplies the token, and the lambda forwards it to the service call so
			// that cancelling reaches the pending request.
			ControlResult result = await ProcessRequest(async (token) => {
				var response = await AIIntegration.ExplainFormulaAsync(container, request, token);
				return response;
			});
			// Apply runs only after the await completes; when the call starts on the UI thread, it
			// resumes there.
			Apply(result);
		}
		protected override ItemInfo BuildItem() {
			return new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.ExplainFormula),
				Command = ExplainFormulaCommand,
				GetIsEnabled = CanExecute
			};
		}
		/// <summary>
		/// The cast throws InvalidCastException if the attached source does not implement
		/// IFormulaProviderBehaviorSource.
		/// </summary>
		IFormulaProviderBehaviorSource FormulaProviderBehaviorSource => (IFormulaProviderBehaviorSource)BehaviorSource;
	}
}
