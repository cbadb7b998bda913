/*
 * Declares the auto-complete steps: decide whether text qualifies, extract its significant part,
 * take the completion out of a response, and apply it to a TextEdit.
 */
using DevExpress.Xpf.Editors;

namespace DevExpress.AIIntegration.Wpf.Internal {
    interface IAutoCompleteService {
        bool ShouldAutoComplete(string text);
        string ExtractSignificantPart(string text);
        string ExtractCompletion(string text, string response);
        void ApplyCompletion(TextEdit textEdit, string completion);
    }
}
