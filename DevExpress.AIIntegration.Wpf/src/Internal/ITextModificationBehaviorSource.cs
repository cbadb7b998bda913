/*
 * Extends the text behavior source with the operations needed to apply a result: reading text,
 * replacing it or inserting above or below it, saving state and cancelling, plus read-only and
 * result-dialog flags.
 */
using DevExpress.AIIntegration.Desktop;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ITextModificationBehaviorSource : ITextBehaviorSource {
        bool ShowResultDialog { get; set; }
        bool IsComponentReadOnly { get; }
        CustomAIRequestControlButtons GetControlButtons(AIBehavior behavior);
        void Replace(string text);
        void InsertBelow(string text);
        void InsertAbove(string text);
        string GetText();
        void SaveComponentState();
        void Cancel();
    }
}
