/*
 * Settings for generating a test data source. RowCount defaults to 10 and, lacking DataMember, is
 * not part of the data contract.
 */
using System.Runtime.Serialization;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;

[DataContract]
public class AITestDataSourceSettingsDto {
    const int defaultRowCount = 10;
    [DataMember(Name = "enableTestDataSourceGeneration")]
    public bool EnableTestDataSourceGeneration { get; set; }

    public int RowCount { get; set; } = defaultRowCount;
}
