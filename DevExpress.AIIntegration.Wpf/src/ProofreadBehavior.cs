/*
 * Adds a proofreading action to TextEdit, RichEditControl and SpreadsheetControl editors. Each
 * instance builds one command over ProofreadAsync. ProofreadAsync passes the editor text, wrapped
 * in a ProofreadRequest, to the base class's ExecuteAsync, and AIIntegration.ProofreadAsync
 * produces the result. BuildItem offers the same command and enabled check as a captioned menu
 * item.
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
    using DevExpress.Xpf.Spreadsheet;

    public class ProofreadBehavior : TextModificationBehavior {
        public static readonly DependencyProperty ProofreadCommandProperty;
        static readonly DependencyPropertyKey ProofreadCommandPropertyKey;
        static ProofreadBehavior() {
            DependencyPropertyRegistrator<ProofreadBehavior>.New()
                .RegisterReadOnly(nameof(ProofreadCommand), out ProofreadCommandPropertyKey, out ProofreadCommandProperty)
            ;
            // Each registration maps an editor type to the factory that wraps that editor for this
            // behavior type; SpreadsheetControl uses an in-place source.
            RegisterBehaviorSource<TextEdit, ProofreadBehavior>(te => new TextEditBehaviorSource(te));
            RegisterBehaviorSource<RichEditControl, ProofreadBehavior>(rec => new RichEditBehaviorSource(rec));
            RegisterBehaviorSource<SpreadsheetControl, ProofreadBehavior>(sc => new SpreadsheetInplaceBehaviorSource(sc));
        }
        public ProofreadBehavior() {
            // The command is created per instance in the constructor, so the read-only property
            // already holds it before any binding reads it. BuildItem reuses the same CanExecute
            // as the item's enabled check.
            ProofreadCommand = CreateCommand(ProofreadAsync, CanExecute);
        }
        public ICommand ProofreadCommand {
            get { return (ICommand)GetValue(ProofreadCommandProperty); }
            private set { SetValue(ProofreadCommandPropertyKey, value); }
        }
        public Task ProofreadAsync() {
            return ExecuteAsync(input => new ProofreadRequest(input),
                (container, request, token) => AIIntegration.ProofreadAsync(container, request, token));
        }
        protected override ItemInfo BuildItem() {
            return new ItemInfo {
                Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.Proofread),
                Command = ProofreadCommand,
                GetIsEnabled = CanExecute,
            };
        }
    }
}
