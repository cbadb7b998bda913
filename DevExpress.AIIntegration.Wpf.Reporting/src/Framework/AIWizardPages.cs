// Written from their caller (AIReportWizardCustomizationService registers them as the view models of the AI wizard's
// page views, beside the part's AIChooseReportTypePage): the AI report wizard's other pages.
using DevExpress.AIIntegration.Reporting.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Xpf.DataAccess.DataSourceWizard;
using DevExpress.Xpf.Reports.UserDesigner.ReportWizard;

namespace DevExpress.AIIntegration.Wpf.Reporting {
    [POCOViewModel]
    public class AIChooseDataSourceOptionPage : WizardPageBase, IAIChooseDataSourceOptionPageView, IReportWizardPage { }
    [POCOViewModel]
    public class AINoDataEnterReportPromptPage : WizardPageBase, IAINoDataEnterReportPromptPageView, IReportWizardPage { }
    [POCOViewModel]
    public class AIDataBoundEnterReportPromptPage : WizardPageBase, IAIDataBoundEnterReportPromptPageView, IReportWizardPage { }
    [POCOViewModel]
    public class AIReportGenerationPage : WizardPageBase, IAIReportGenerationPageView, IReportWizardPage { }
}
