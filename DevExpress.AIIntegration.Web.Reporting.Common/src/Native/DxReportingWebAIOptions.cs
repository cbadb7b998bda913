/*
 * Groups the AI feature switches and nested settings passed to the client under camelCase
 * data-contract names. The three nested settings objects start as new instances, so they are
 * non-null unless a caller assigns null.
 */
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.DataContracts;

using System.Runtime.Serialization;

namespace DevExpress.AIIntegration.Web.Reporting.Common.Native;
[DataContract]
public class DxReportingWebAIOptions {
    [DataMember(Name = "enableLocalization")]
    public bool EnableLocalization { get; set; }

    [DataMember(Name = "enableExpressionGeneration")]
    public bool EnableExpressionGeneration { get; set; }

    [DataMember(Name = "reportGenerationSettings")]
    public AIPromptToReportSettingsDto ReportGenerationSettings { get; set; } = new();

    [DataMember(Name = "testDataSourceSettings")]
    public AITestDataSourceSettingsDto TestDataSourceSettings { get; set; } = new();

    [DataMember(Name = "previewAISettings")]
    public AIPreviewSettingsDto PreviewAISettings { get; set; } = new();
}
