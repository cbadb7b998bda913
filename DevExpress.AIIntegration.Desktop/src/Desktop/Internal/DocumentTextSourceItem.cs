/*
 * Pairs a document text source with its localized display name, which is looked up once in the
 * constructor.
 */
using System;
using System.ComponentModel;
using DevExpress.AIIntegration.Localization;
using DevExpress.Utils;

namespace DevExpress.AIIntegration.Desktop.Internal {
    public class DocumentTextSourceItem : ImmutableObject {
        public DocumentTextSourceItem(DocumentTextSource textSource) {
            Key = textSource;
            Text = GetText(textSource);
        }

        public DocumentTextSource Key { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Values outside the three known members throw ArgumentOutOfRangeException, so an
        /// undefined integer cast to the enum fails at construction.
        /// </summary>
        static string GetText(DocumentTextSource textSource) {
            switch(textSource) {
                case DocumentTextSource.Document: return AIIntegrationLocalizer.GetString(AIIntegrationStringId.Document);
                case DocumentTextSource.Page: return AIIntegrationLocalizer.GetString(AIIntegrationStringId.Page);
                case DocumentTextSource.Selection: return AIIntegrationLocalizer.GetString(AIIntegrationStringId.Selection);
                default: throw new ArgumentOutOfRangeException(nameof(textSource), textSource, "Unexpected value received.");
            }
        }
    }
}
