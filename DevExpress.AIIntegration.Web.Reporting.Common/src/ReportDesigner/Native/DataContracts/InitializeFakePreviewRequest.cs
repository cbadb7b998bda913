/*
 * Extends the preview initialization request with a data binding mode string from the client.
 */
using System.Runtime.Serialization;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class InitializeFakePreviewRequest : InitializePreviewRequest {
    [DataMember(Name = "dataBindingMode")]
    public string? DataBindingMode { get; set; }
}
