/*
 * Plugs the AI report flow into the WPF report wizard. CustomizeReportWizard must run before the
 * wizard starts. It sets the AI type page as the start page and seeds the wizard model with the
 * predefined prompts, the first prompt's text, and the generator settings. It then registers each
 * AI page with its view model, the AI navigation services, and a report generation service in the
 * container. Data source customization is left unchanged. TryCreateReport builds the final report
 * from the model's data source and data member.
 */
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Reporting.Common.Native.ReportGeneration;
using DevExpress.AIIntegration.Reporting.Wizard;
using DevExpress.AIIntegration.Reporting.Wizard.Presenters;
using DevExpress.AIIntegration.Reporting.Wizard.Views;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Xpf.Core.ReflectionExtensions;
using DevExpress.Xpf.DataAccess.DataSourceWizard;
using DevExpress.Xpf.Reports.UserDesigner.ReportWizard;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Builder;
using DevExpress.XtraReports.Wizards.Native;
using System.Collections.Generic;
using System.Linq;
using Platform = DevExpress.AIIntegration.Reporting.Wizard.Presenters.Platform;

namespace DevExpress.AIIntegration.Wpf.Reporting.Wizard {
    /// <summary>
    /// Holds the generator settings and prompt list given at construction, and hands both to the
    /// wizard model.
    /// </summary>
    class AIReportWizardCustomizationService : IWizardCustomizationServiceInternal {
        public AIReportWizardCustomizationService(AIReportGeneratorSettings settings, IEnumerable<AIReportPrompt> prompts) {
            AIReportGeneratorSettings = settings;
            Prompts = prompts;
        }
        
        public AIReportGeneratorSettings AIReportGeneratorSettings { get; }

        public IEnumerable<AIReportPrompt> Prompts { get; }

        /// <summary>
        /// Intentionally left empty, so the data source wizard keeps its default setup.
        /// </summary>
        public void CustomizeDataSourceWizard(DataSourceWizardCustomizationModel customization,
            ViewModelSourceIntegrityContainer container) {
        }

        /// <summary>
        /// Returning false with null outputs leaves data source creation to the wizard's default
        /// path.
        /// </summary>
        public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
            dataSource = null;
            dataMember = null;
            return false;
        }

        public void CustomizeReportWizard(ReportWizardCustomizationModel customization, ViewModelSourceIntegrityContainer container) {
            customization.StartPage = typeof(AIChooseReportTypePage<XtraReportModel>);
            // The model starts with the AI report type unselected.
            customization.Model.SetIsAIReportType(false);
            customization.Model.SetPredefinedAIReportPrompts(Prompts);
            // Prompts.First() throws if the prompt list is empty, so at least one prompt is
            // required.
            customization.Model.SetAIParameters(new AIParameters() { Prompt = Prompts.First().Text });

            customization.Model.SetAIReportGeneratorSettings(AIReportGeneratorSettings);
            // Each AI page is registered both as a concrete type and as the view model for its
            // view interface.
            container.RegisterType<AIChooseReportTypePage<XtraReportModel>>();
            container.RegisterViewModel<IAIChooseReportTypePageView, AIChooseReportTypePage>();

            container.RegisterType<AIChooseDataSourceOptionPage<XtraReportModel>>();
            container.RegisterViewModel<IAIChooseDataSourceOptionPageView, AIChooseDataSourceOptionPage>();

            container.RegisterType<AINoDataEnterReportPromptPage<XtraReportModel>>();
            container.RegisterViewModel<IAINoDataEnterReportPromptPageView, AINoDataEnterReportPromptPage>();

            container.RegisterType<AIDataBoundEnterReportPromptPage<XtraReportModel>>();
            container.RegisterViewModel<IAIDataBoundEnterReportPromptPageView, AIDataBoundEnterReportPromptPage>();

            container.RegisterType<AIReportGenerationPage<XtraReportModel>>();
            container.RegisterViewModel<IAIReportGenerationPageView, AIReportGenerationPage>();

            // Registers the connection page with itself as both the service and the implementation
            // type.
            container.RegisterType<AIChooseExistingConnectionPageEx<XtraReportModel>, AIChooseExistingConnectionPageEx<XtraReportModel>>();

            // Replaces the default data-source-to-report navigation and page navigation with the
            // AI variants.
            container.RegisterType<IDataSourceToReportWizardNavigation, AIDataSourceToReportWizardNavigation>();
            container.RegisterType<IAIWizardNavigationService, Internal.WizardNavigationService>();

#pragma warning disable DX0025 // Internal Use Only
            // A new generation service is created on each call and registered as an instance.
            container.RegisterInstance(GetReportGenerationService());
        }
#pragma warning restore DX0025 // Internal Use Only

        /// <summary>
        /// Builds the default generation service on the shared desktop AI extensions container.
        /// </summary>
        IAIReportGenerationService GetReportGenerationService() {
            return new DefaultAIReportGenerationService(AIExtensionsContainerDesktop.Default);
        }
        /// <summary>
        /// Always returns true with a new report that AIReportBuilder has filled from the model's
        /// data source, data member, and settings.
        /// </summary>
        public bool TryCreateReport(XtraReportModel model, out XtraReport report) {
            var result = new XtraReport();
            new AIReportBuilder(model.RealDataSource, model.RealDataMember).Build(result, model);
            report = result;
            return true;
        }
    }
}
