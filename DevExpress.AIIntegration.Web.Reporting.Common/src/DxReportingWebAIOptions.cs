/*
 * Holds the summarization mode the web controllers pass on; it is abstractive unless set.
 */
namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer {
    public class DxReportingWebAIOptions {
        public SummarizationMode SummarizationMode { get; set; } = SummarizationMode.Abstractive;
    }
}
