/*
 * Gets, removes or creates report generation hosts, each addressed by a string id.
 */
using DevExpress.XtraReports.Web;
namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services {
    public interface IAIWebReportGenerationStorage {
        AIWebReportGenerationHost GetHost(string id);
        AIWebReportGenerationHost RemoveHost(string id);
        AIWebReportGenerationHost CreateHost();
    }
}
