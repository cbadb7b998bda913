/*
 * Adds an Explain command for TextEdit, RichEditControl and SpreadsheetControl, mapping each
 * control type to its behavior source in the static constructor. ExplainAsync passes the inherited
 * ExecuteAsync a factory that turns the input text into an ExplainRequest, together with the
 * AIIntegration call that sends it. Both the command and the menu item use the inherited
 * CanExecute.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Editors;
using System.Threading.Tasks;
using DevExpress.Xpf.RichEdit;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Spreadsheet;
using DevExpress.AIIntegration.Localization;

namespace DevExpress.AIIntegration.Wpf {
	public class ExplainBehavior : TextModificationBehavior {
		public static readonly DependencyProperty ExplainCommandProperty;
		static readonly DependencyPropertyKey ExplainCommandPropertyKey;
		static ExplainBehavior() {
			DependencyPropertyRegistrator<ExplainBehavior>.New()
				.RegisterReadOnly(nameof(ExplainCommand), out ExplainCommandPropertyKey, out ExplainCommandProperty, default(ICommand));
			AIBehavior.RegisterBehaviorSource<TextEdit, ExplainBehavior>(te => new TextEditBehaviorSource(te));
			AIBehavior.RegisterBehaviorSource<RichEditControl, ExplainBehavior>(rec => new RichEditBehaviorSource(rec));
			AIBehavior.RegisterBehaviorSource<SpreadsheetControl, ExplainBehavior>(sc => new SpreadsheetBehaviorSource(sc));
		}
		public ExplainBehavior() {
			// The read-only command is built once here with CanExecute as its predicate, so
			// bindings always see the same instance.
			ExplainCommand = CreateCommand(ExplainAsync, CanExecute);
		}
		public ICommand ExplainCommand {
			get { return (ICommand)GetValue(ExplainCommandProperty); }
			private set { SetValue(ExplainCommandPropertyKey, value); }
		}
		public Task ExplainAsync() {
			return ExecuteAsync((input) => new ExplainRequest(input), AIIntegration.ExplainAsync);
		}
		protected override ItemInfo BuildItem() {
			return new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.Explain),
				Command = ExplainCommand,
				GetIsEnabled = CanExecute
			};
		}
	}
}
