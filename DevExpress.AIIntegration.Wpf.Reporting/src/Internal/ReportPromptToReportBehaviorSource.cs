/*
 * Connects the AI report generator to the report designer's wizard in two parts. A wizard
 * customization service goes into the designer's services registry, and the XAML resource
 * dictionaries for the AI wizard pages are merged into the wizard window when it loads.
 * AddAiWizardCustomizationService adds the service only if no entry for
 * IWizardCustomizationServiceInternal exists. RemoveAiWizardCustomizationService removes whichever
 * entry is registered for that interface. SetupWizardWindow hooks the Loaded event of every
 * Window, and the handler picks out the wizard by its type and localized title.
 */
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Wpf.Reporting.Wizard;
using DevExpress.DataAccess.Sql;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.DataAccess.DataSourceWizard;
using DevExpress.Xpf.Reports.UserDesigner;
using DevExpress.Xpf.Reports.UserDesigner.Localization;
using DevExpress.Xpf.Reports.UserDesigner.ReportWizard;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    public class ReportPromptToReportBehaviorSource : ReportDesignerBehaviorSource {
        internal ReportDesigner ReportDesigner => Component;

        public ReportPromptToReportBehaviorSource(ReportDesigner component) : base(component) { }
        internal void AddAiWizardCustomizationService(AIReportGeneratorSettings settings, IEnumerable<AIReportPrompt> userPrompts) {
            if(GetAiWizardCustomizationService() != null)
                return;
            // The settings and prompts are passed to the service once, at creation. A later call
            // while any entry exists is ignored, so new values reach the wizard only after the
            // entry has been removed.
            ReportDesigner.ServicesRegistry.Add(new InstanceEntry() { ServiceType = typeof(IWizardCustomizationServiceInternal), Instance = new AIReportWizardCustomizationService(settings, userPrompts) });
        }
        EntryBase GetAiWizardCustomizationService() {
            return ReportDesigner.ServicesRegistry.SingleOrDefault(x => x.ServiceType == typeof(IWizardCustomizationServiceInternal));
        }
        internal void RemoveAiWizardCustomizationService() {
            EntryBase customizationService = GetAiWizardCustomizationService();
            ReportDesigner.ServicesRegistry.Remove(customizationService);
        }
        void AddAiWizardPageResources(ThemedWindow wizardWindow) {
            // Each relative pack URI has the form /AssemblyName;component/UI/View.xaml, so the
            // page views must be compiled as resources of this executing assembly under its UI
            // folder.
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            var chooseReportTypePage = new System.Uri($"/{assemblyName};component/UI/AIChooseReportTypePageView.xaml", System.UriKind.Relative);
            var chooseDataSourceOptionPage = new System.Uri($"/{assemblyName};component/UI/AIChooseDataSourceOptionPageView.xaml", System.UriKind.Relative);
            var enterReportPromptPageNoData = new System.Uri($"/{assemblyName};component/UI/AINoDataEnterReportPromptPageView.xaml", System.UriKind.Relative);
            var enterReportPromptPageDataBound = new System.Uri($"/{assemblyName};component/UI/AIDataBoundEnterReportPromptPageView.xaml", System.UriKind.Relative);
            var reportGenerationPage = new System.Uri($"/{assemblyName};component/UI/AIReportGenerationPageView.xaml", System.UriKind.Relative);
            // Application.LoadComponent parses each XAML file, and the cast requires each file's
            // root to be a ResourceDictionary. All five files are loaded even when wizardWindow is
            // null.
            ResourceDictionary chooseReportTypePageResources = (ResourceDictionary)Application.LoadComponent(chooseReportTypePage);
            ResourceDictionary chooseDataSourceOptionPageResources = (ResourceDictionary)Application.LoadComponent(chooseDataSourceOptionPage);
            ResourceDictionary enterReportPromptPageResourcesNoData = (ResourceDictionary)Application.LoadComponent(enterReportPromptPageNoData);
            ResourceDictionary enterReportPromptPageResourcesDataBound = (ResourceDictionary)Application.LoadComponent(enterReportPromptPageDataBound);
            ResourceDictionary reportGenerationPageResources = (ResourceDictionary)Application.LoadComponent(reportGenerationPage);
            // The dictionaries are merged into the window's own resources, so each wizard window
            // that loads gets its own copies of the page resources.
            wizardWindow?.Resources.MergedDictionaries.Add(chooseReportTypePageResources);
            wizardWindow?.Resources.MergedDictionaries.Add(chooseDataSourceOptionPageResources);
            wizardWindow?.Resources.MergedDictionaries.Add(enterReportPromptPageResourcesNoData);
            wizardWindow?.Resources.MergedDictionaries.Add(enterReportPromptPageResourcesDataBound);
            wizardWindow?.Resources.MergedDictionaries.Add(reportGenerationPageResources);
        }
        internal void SetupWizardWindow() {
            // A class handler runs for the Loaded event of every Window instance raised after
            // registration, which reaches the wizard window without holding a reference to it.
            EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnAnyWindowLoaded));
        }
        void OnAnyWindowLoaded(object sender, RoutedEventArgs e) {
            var wnd = sender as ThemedWindow;
            // Only a ThemedWindow whose title equals the localized wizard title gets the AI page
            // resources; every other window is skipped.
            if(wnd == null || wnd.Title != ReportDesignerLocalizer.GetString(ReportDesignerStringId.StringWizardTitle))
                return;
            AddAiWizardPageResources(wnd);
        }
    }
}
