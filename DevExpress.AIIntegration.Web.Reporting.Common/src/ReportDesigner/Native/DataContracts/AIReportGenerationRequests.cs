/*
 * Request bodies for a running report generation. The base carries the generation id, and the
 * derived request adds the user's answer to a clarification question.
 */
using System.Runtime.Serialization;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class AIReportGenerationRequestBase {
    [DataMember(Name = "id")]
    public string? Id { get; set; }
}
[DataContract]
public class AIAnswerClarificationQuestionRequest : AIReportGenerationRequestBase {
    [DataMember(Name = "answer")]
    public string? Answer { get; set; }
}
