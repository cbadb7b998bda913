/*
 * Adds and removes AI-backed customization providers for the report designer's expression editor
 * and filter editor, as entries in the designer's services registry. Each add method looks up an
 * existing entry for its provider interface first and returns early if one is found, so it never
 * adds a second entry for that interface. SetAIReportExpressionGenerationSettings must run before
 * the add methods, because each new service is built from whatever Settings holds at that moment.
 */
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.Xpf.DataAccess.DataSourceWizard;
using DevExpress.Xpf.DataAccess.Native;
using DevExpress.Xpf.Reports.UserDesigner;
using DevExpress.Xpf.Reports.UserDesigner.Native;
using System.Linq;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    public class ReportPromptToExpressionBehaviorSource : ReportDesignerBehaviorSource {
        internal ReportDesigner ReportDesigner => Component;
        internal AIReportExpressionGenerationSettings Settings { get; set; }
        internal AIReportExpressionEditorCustomizationService ExpressionEditorCustomizationService { get; set; }
        internal AIReportFilterEditorCustomizationService FilterEditorCustomizationService { get; set; }

        public ReportPromptToExpressionBehaviorSource(ReportDesigner component) : base(component) { }
        internal void AddAIExpressionEditorCustomizationService() {
            // The lookup matches any entry of this provider type, whoever registered it; when one
            // exists, no service is created and the property keeps its previous value.
            if(GetExpressionEditorCustomizationService() != null)
                return;
            ExpressionEditorCustomizationService = new AIReportExpressionEditorCustomizationService(Settings);
            ReportDesigner.ServicesRegistry.Add(new InstanceEntry() { ServiceType = typeof(IExpressionEditorCustomizationProvider), Instance = ExpressionEditorCustomizationService });
        }
        internal void AddAIFilterEditorCustomizationService() {
            if(GetFilterEditorCustomizationService() != null)
                return;
            FilterEditorCustomizationService = new AIReportFilterEditorCustomizationService(Settings);
            ReportDesigner.ServicesRegistry.Add(new InstanceEntry() { ServiceType = typeof(IFilterEditorCustomizationProvider), Instance = FilterEditorCustomizationService });
        }
        internal void RemoveAIExpressionEditorCustomizationService() {
            // The entry removed is whichever one is registered for the interface, not necessarily
            // the instance held in ExpressionEditorCustomizationService, and that property stays
            // set afterwards.
            EntryBase expressionEditorCustomizationService = GetExpressionEditorCustomizationService();
            ReportDesigner.ServicesRegistry.Remove(expressionEditorCustomizationService);
        }
        internal void RemoveAIFilterEditorCustomizationService() {
            EntryBase filterEditorCustomizationService = GetFilterEditorCustomizationService();
            ReportDesigner.ServicesRegistry.Remove(filterEditorCustomizationService);
        }
        EntryBase GetExpressionEditorCustomizationService() {
            // SingleOrDefault returns null when no entry matches and throws if the registry holds
            // more than one entry with this service type.
            return ReportDesigner.ServicesRegistry.SingleOrDefault(x => x.ServiceType == typeof(IExpressionEditorCustomizationProvider));
        }
        EntryBase GetFilterEditorCustomizationService() {
            return ReportDesigner.ServicesRegistry.SingleOrDefault(x => x.ServiceType == typeof(IFilterEditorCustomizationProvider));
        }
        internal void SetAIReportExpressionGenerationSettings(AIReportExpressionGenerationSettings settings) {
            Settings = settings;
        }
    }
}
