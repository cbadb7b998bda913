/*
 * Polling response for a report generation. It adds the latest status text, the reasoning and any
 * pending clarification question to the base polling fields.
 */
using System.Runtime.Serialization;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.DataContracts;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class AIReportGenerationStatusResponse : PollingStatusResponseBase {
    [DataMember(Name = "status")]
    public string? Status { get; set; }

    [DataMember(Name = "reasoning")]
    public string? Reasoning { get; set; }

    [DataMember(Name = "question")]
    public AIPromptClarificationQuestion? Question { get; set; }
}

[DataContract]
public class AIPromptClarificationQuestion {
    [DataMember(Name="text")]
    public string? Text { get; set; }

    /// <summary>
    /// Null when the question offers no choices.
    /// </summary>
    [DataMember(Name = "options")]
    public string?[]? Options { get; set; }
}
