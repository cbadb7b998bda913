/*
 * Runs wizard report generation as a job addressed by the host id that StartReportGeneration
 * returns; the status, cancellation and clarification answer calls all take that id.
 */
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services {
    public interface IAIWebReportWizardService {
        string StartReportGeneration(WizardReportModel wizardModel, AIReportGeneratorOptions options);
        AIReportGenerationStatusResponse GetReportGenerationStatus(string hostId);
        void CancelReportGeneration(string hostId);
        void AnswerClarificationQuestion(string hostId, string answer);
    }
}
