/*
 * Adds an Expand command for TextEdit and RichEditControl, whose behavior sources are registered
 * in the static constructor. ExpandAsync gives the inherited ExecuteAsync two things: a factory
 * that wraps the input text in an ExpandRequest, and the AIIntegration call that sends it. The
 * inherited CanExecute decides when the command is enabled, and the menu item built here uses that
 * same check.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Editors;
using System.Threading.Tasks;
using DevExpress.Xpf.RichEdit;
using System.Windows;
using System.Windows.Input;
using DevExpress.AIIntegration.Localization;

namespace DevExpress.AIIntegration.Wpf {
	public class ExpandBehavior : TextModificationBehavior {
		public static readonly DependencyProperty ExpandCommandProperty;
		static readonly DependencyPropertyKey ExpandCommandPropertyKey;
		static ExpandBehavior() {
			DependencyPropertyRegistrator<ExpandBehavior>.New()
				.RegisterReadOnly(nameof(ExpandCommand), out ExpandCommandPropertyKey, out ExpandCommandProperty, default(ICommand));
			AIBehavior.RegisterBehaviorSource<TextEdit, ExpandBehavior>(te => new TextEditBehaviorSource(te));
			AIBehavior.RegisterBehaviorSource<RichEditControl, ExpandBehavior>(rec => new RichEditBehaviorSource(rec));
		}
		public ExpandBehavior() {
			// The command is created once per instance and stored in a read-only dependency
			// property, so it can be bound but not replaced from outside.
			ExpandCommand = CreateCommand(ExpandAsync, CanExecute);
		}
		public ICommand ExpandCommand {
			get { return (ICommand)GetValue(ExpandCommandProperty); }
			private set { SetValue(ExpandCommandPropertyKey, value); }
		}
		public Task ExpandAsync() {
			return ExecuteAsync((input) => new ExpandRequest(input), AIIntegration.ExpandAsync);
		}
		protected override ItemInfo BuildItem() {
			return new ItemInfo() {
				Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.Expand),
				Command = ExpandCommand,
				GetIsEnabled = CanExecute
			};
		}
	}
}
