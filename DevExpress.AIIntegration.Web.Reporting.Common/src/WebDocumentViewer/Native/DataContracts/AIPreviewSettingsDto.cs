/*
 * Data contracts for the AI preview settings sent to the viewer client. They group translation and
 * summarization options under camel-case JSON names.
 */
using System.Runtime.Serialization;
namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.DataContracts {
    [DataContract]
    public class AIPreviewSettingsDto {
        [DataMember(Name = "translationSettings")]
        public TranslationSettingsDto TranslationSettings { get; set; }
        
        [DataMember(Name = "summarizationSettings")]
        public SummarizationSettingsDto SummarizationSettings { get; set; }
        
    }
    [DataContract]
    public class SummarizationSettingsDto {
        /// <summary>
        /// Defaults to true, so summarization counts as on unless it is set to false.
        /// </summary>
        [DataMember(Name = "summarizationEnabled")]
        public bool SummarizationEnabled { get; set; } = true;
    }
}
