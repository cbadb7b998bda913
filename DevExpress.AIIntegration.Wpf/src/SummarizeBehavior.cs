/*
 * Adds a summarize command to TextEdit, RichEditControl and SpreadsheetControl by mapping each
 * control type to its own behavior source, while the TextModificationBehavior base class runs the
 * requests. The constructor turns SummarizeAsync and CanExecute into SummarizeCommand through
 * CreateCommand. BuildItem exposes the same command and check as a localized menu item.
 * SummarizeAsync reads SummarizationMode on each call and hands ExecuteAsync a factory that wraps
 * the input in the matching request type, plus a delegate that sends it through the container's
 * matching summary method with a token.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.Spreadsheet;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>
    /// A behavior that summarizes text within editors.
    /// </summary>
    /// <remarks>
    /// This behavior can be attached to the following editors:
    /// <see cref="DevExpress.Xpf.Editors.TextEdit"/>, <see cref="DevExpress.Xpf.Editors.MemoEdit"/>,
    /// <see cref="DevExpress.Xpf.RichEdit.RichEditControl"/>, <see cref="Xpf.Spreadsheet.SpreadsheetControl"/>.
    /// </remarks>
    [TargetType(typeof(TextEdit))]
    [TargetType(typeof(RichEditControl))]
    [TargetType(typeof(SpreadsheetControl))]
    public class SummarizeBehavior : TextModificationBehavior {
        public static readonly DependencyProperty SummarizeCommandProperty;
        /// <summary>
        /// SummarizeCommand is read-only, so only the private setter, through this key, can assign
        /// it.
        /// </summary>
        static readonly DependencyPropertyKey SummarizeCommandPropertyKey;
        public static readonly DependencyProperty SummarizationModeProperty;
        
        static SummarizeBehavior() {
            // SummarizationMode defaults to Abstractive.
            DependencyPropertyRegistrator<SummarizeBehavior>.New()
                .RegisterReadOnly(x => x.SummarizeCommand, out SummarizeCommandPropertyKey, out SummarizeCommandProperty, default(ICommand))
                .Register(x => x.SummarizationMode, out SummarizationModeProperty, SummarizationMode.Abstractive);
            RegisterBehaviorSource<TextEdit, SummarizeBehavior>(te => new TextEditBehaviorSource(te));
            RegisterBehaviorSource<RichEditControl, SummarizeBehavior>(rec => new RichEditBehaviorSource(rec));
            RegisterBehaviorSource<SpreadsheetControl, SummarizeBehavior>(sc => new SpreadsheetBehaviorSource(sc));
        }

        public SummarizeBehavior() {
            // The command is created once per behavior instance, and its enabled state comes from
            // the base class's CanExecute.
            SummarizeCommand = CreateCommand(SummarizeAsync, CanExecute);
        }
        public ICommand SummarizeCommand {
            get { return (ICommand)GetValue(SummarizeCommandProperty); }
            private set { SetValue(SummarizeCommandPropertyKey, value); }
        }
        //
        // Summary:
        //     Gets or sets the summarization mode.
        //
        // Returns:
        //     The summarization mode.
        public SummarizationMode SummarizationMode {
            get { return (SummarizationMode)GetValue(SummarizationModeProperty); }
            set { SetValue(SummarizationModeProperty, value); }
        }

        /// <summary>Asynchronously summarizes the input.</summary>
        public Task SummarizeAsync() {
            // Any mode other than Abstractive takes the extractive branch. For example, Extractive
            // builds an ExtractiveSummaryRequest and sends it through
            // container.ExtractiveSummaryAsync, while the default builds an
            // AbstractiveSummaryRequest and sends it through AbstractiveSummaryAsync.
            return
                SummarizationMode != SummarizationMode.Abstractive
                    ? ExecuteAsync<ExtractiveSummaryRequest>(input => new ExtractiveSummaryRequest(input), (container, request, token) => container.ExtractiveSummaryAsync(request, token))
                    : ExecuteAsync<AbstractiveSummaryRequest>(input => new AbstractiveSummaryRequest(input), (container, request, token) => container.AbstractiveSummaryAsync(request, token));
        }

        /// <summary>
        /// Uses the localized Summarize caption and the same command and enablement check; no icon
        /// is set.
        /// </summary>
        protected override ItemInfo BuildItem() {
            return new ItemInfo {
                Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.DescriptionSummarize),
                Command = SummarizeCommand,
                GetIsEnabled = CanExecute
            };
        }

    }
}
