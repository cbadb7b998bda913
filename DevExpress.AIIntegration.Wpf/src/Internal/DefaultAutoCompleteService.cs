/*
 * Prepares editor text for autocompletion and applies the result. Only the last sentence-based
 * chunk, split with MaxSymbolsCount as the limit, is sent. The model's repeat of that text is
 * stripped from the reply, and the completion is inserted at the caret, which moves to its end.
 */
using DevExpress.Xpf.Editors;
using System.Linq;
using System.Runtime.CompilerServices;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class DefaultAutoCompleteService : IAutoCompleteService {
        const int MaxSymbolsCount = 200;
        public bool ShouldAutoComplete(string text) {
            return !string.IsNullOrEmpty(text);
        }
        public string ExtractSignificantPart(string text) {
            if(string.IsNullOrEmpty(text)) {
                return string.Empty;
            }
            var chunks = Extensions.Chunks.SentenceTextToChunkConverter.Instance.SplitToChunks(text, MaxSymbolsCount);
            // Only the last chunk is kept: text that splits into two chunks sends just the second,
            // without its leading spaces.
            var resultText = chunks.Select(c => text.Substring(c.StartIndex, c.Length)).Last();
            return resultText.TrimStart(' ');
        }
        public string ExtractCompletion(string text, string response) {
            if(response.StartsWith(text, System.StringComparison.InvariantCultureIgnoreCase)) {
                response = response.Substring(text.Length);
            }
            // When the text already ends in a space, leading spaces of the reply are dropped so
            // that no double space appears.
            if(text.Length > 0 && text[text.Length - 1] == ' ') {
                response = response.TrimStart(' ');
            }
            return response;
        }
        public void ApplyCompletion(TextEdit textEdit, string completion) {
            string newText = textEdit.Text.Insert(textEdit.CaretIndex, completion);
            int newCaretIndex = textEdit.CaretIndex + completion.Length;
            textEdit.Text = newText;
            textEdit.CaretIndex = newCaretIndex;
        }
    }
}
