/*
 * Mutable pair of a document text source and a language for one inline translation item; the
 * parameterless constructor leaves both null.
 */
using DevExpress.AIIntegration.Desktop.Internal;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class DocumentInlineTranslationItemInfo {
        public DocumentTextSource Source { get; set; }
        public LanguageInfo LanguageInfo { get; set; }
        public DocumentInlineTranslationItemInfo(DocumentTextSource source, LanguageInfo languageInfo) {
            Source = source;
            LanguageInfo = languageInfo;
        }
        public DocumentInlineTranslationItemInfo() {
        }
    }
}
