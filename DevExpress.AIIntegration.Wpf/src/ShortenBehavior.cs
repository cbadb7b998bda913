/*
 * Adds a shortening action to TextEdit and RichEditControl editors. Each instance creates one
 * command over ShortenAsync, which wraps the editor input in a ShortenRequest and sends it through
 * the base class's ExecuteAsync. AIIntegration.ShortenAsync produces the result. BuildItem offers
 * the command as a localized menu item.
 */
namespace DevExpress.AIIntegration.Wpf {
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using DevExpress.AIIntegration;
    using DevExpress.AIIntegration.Extensions;
    using DevExpress.AIIntegration.Localization;
    using DevExpress.AIIntegration.Wpf.Internal;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.RichEdit;

    public class ShortenBehavior : TextModificationBehavior {
        public static readonly DependencyProperty ShortenCommandProperty;
        static readonly DependencyPropertyKey ShortenCommandPropertyKey;
        static ShortenBehavior() {
            DependencyPropertyRegistrator<ShortenBehavior>.New()
                .RegisterReadOnly(nameof(ShortenCommand), out ShortenCommandPropertyKey, out ShortenCommandProperty)
            ;
            // Unlike proofreading, only these two editor types get a source factory here;
            // SpreadsheetControl is not registered.
            RegisterBehaviorSource<TextEdit, ShortenBehavior>(te => new TextEditBehaviorSource(te));
            RegisterBehaviorSource<RichEditControl, ShortenBehavior>(rec => new RichEditBehaviorSource(rec));
        }
        public ShortenBehavior() {
            // Creating the command in the constructor gives each behavior instance its own
            // command. The same CanExecute also serves as BuildItem's enabled check.
            ShortenCommand = CreateCommand(ShortenAsync, CanExecute);
        }
        public ICommand ShortenCommand {
            get { return (ICommand)GetValue(ShortenCommandProperty); }
            private set { SetValue(ShortenCommandPropertyKey, value); }
        }
        public Task ShortenAsync() {
            return ExecuteAsync(input => new ShortenRequest(input),
                (container, request, token) => AIIntegration.ShortenAsync(container, request, token));
        }
        protected override ItemInfo BuildItem() {
            return new ItemInfo {
                Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.Shorten),
                Command = ShortenCommand,
                GetIsEnabled = CanExecute,
            };
        }
    }
}
