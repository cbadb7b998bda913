/*
 * Builds a server-side expression editor context from the context the client sends.
 * CreateExpressionEditorContext adds the data context service to the report, then either builds a
 * filter context or finds the named component. For a named component it picks a descriptor and
 * editor settings by the component's type and creates the context through the report factory. When
 * no descriptor applies, it falls back to a data access factory. Colors are not needed, so a stub
 * provider returns an empty color for every element.
 */
using System.ComponentModel;
using DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.DataContracts;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.AIIntegration.Reporting.Common.Native;

namespace DevExpress.AIIntegration.Web.Reporting.Common.ReportDesigner.Native.Services;

class ClientSideExpressionEditorContextHelper {
    /// <summary>
    /// The checks run in order, so the first matching type wins. Null, including for a null
    /// selection, means no report descriptor applies.
    /// </summary>
    static IReportExpressionEditorDescriptor GetReportExpressionEditorDescriptor(XtraReport report, IComponent selection) {
        if (selection is Parameter parameter)
            return new ReportParameterExpressionEditorDescriptor(parameter);

        if (selection is XRCrossTabCell crossTabCell)
            return new CrossTabExpressionEditorDescriptor(crossTabCell);

        if (selection is FormattingRule || selection is CalculatedField || selection is XRControl)
            return new ReportExpressionEditorDescriptor(report, selection);

        return null;
    }

    static ExpressionEditorSettings GetExpressionEditorSettings(IComponent selection, string propertyName, string eventName) {
        if (selection is Parameter parameter)
            return ExpressionEditorSettings.CreateForParameterExpression(parameter.Type, propertyName);

        if (selection is FormattingRule)
            return ExpressionEditorSettings.CreateForFormattingRule();

        if (selection is CalculatedField)
            return ExpressionEditorSettings.CreateForCalculatedField();

        if (selection is XRControl control) {
            // Always false here, so a control property is never treated as a calculated field
            // property.
            bool isCalculatedFieldProperty = false;
            var componentType = selection.GetType();
            // Finds the property by name through reflection; an unknown name yields a null
            // property type.
            var propertyType = componentType.GetProperty(propertyName)?.PropertyType;

            return ExpressionEditorSettings.CreateForExpressionBinding(
                propertyType,
                isCalculatedFieldProperty,
                propertyName,
                eventName,
                control);
        }

        // Reached when the selection is null or of another type.
        return new ExpressionEditorSettings(null);
    }

    /// <summary>
    /// Searches controls, then parameters, then calculated fields, then formatting rules, and
    /// returns the first name match. A name used in two groups resolves to the earlier group, and
    /// no match gives null.
    /// </summary>
    static IComponent FindSelectedComponent(XtraReport report, string controlName) {
        var allControls = report.AllControls<XRControl>();
        var parameters = report.Parameters;
        var calculatedFields = report.CalculatedFields;
        var formattingRules = report.FormattingRuleSheet;

        return allControls.FirstOrDefault(control => control.Name == controlName) as IComponent
            ?? parameters.FirstOrDefault(param => param.Name == controlName) as IComponent
            ?? calculatedFields.FirstOrDefault(calcField => calcField.Name == controlName) as IComponent
            ?? formattingRules.FirstOrDefault(rule => rule.Name == controlName) as IComponent;
    }

    static ExpressionEditorContext CreateFilterContext(XtraReport report) {
        // The report itself serves as both the component and the descriptor's target here.
        var reportExpressionContext = new ReportExpressionEditorDescriptor(report, report);
        var filterSettings = new ExpressionEditorSettings(null) {
            HideAggregateFunctions = true,
            HideDataSourceVariables = true,
            HideReportItems = true
        };

        var colorProvider = new StubExpressionEditorColorProvider();
        var context = ExpressionEditorContextFactory.CreateDefault(
            report,
            report,
            report,
            reportExpressionContext,
            reportExpressionContext,
            reportExpressionContext,
            filterSettings,
            colorProvider
        );

        // Set after creation, overriding whatever validator provider the factory assigned.
        context.CriteriaOperatorValidatorProvider = new AIFilterCriteriaValidatorProvider();
        return context;
    }

    public static ExpressionEditorContext CreateExpressionEditorContext(XtraReport report, ExpressionEditorContextDto clientSideContext) {
        // Added before the branch, so both filter and non-filter contexts are built on a report
        // that has the data context service.
        report.AddDataContextService();
        if(clientSideContext.IsFilter)
            return CreateFilterContext(report);

        var selection = FindSelectedComponent(report, clientSideContext.ControlName);
        var reportExpressionContext = GetReportExpressionEditorDescriptor(report, selection);
        var settings = GetExpressionEditorSettings(
            selection,
            clientSideContext.PropertyName,
            clientSideContext.EventName);
        var colorProvider = new StubExpressionEditorColorProvider();

        if (reportExpressionContext != null) {
            return ExpressionEditorContextFactory.CreateDefault(
                selection,
                report,
                report,
                reportExpressionContext,
                reportExpressionContext,
                reportExpressionContext,
                settings,
                colorProvider
            );
        }

        // Fallback for unmatched selections. A data access factory, created with isModifyCriteria
        // set to false, builds the context from the settings alone, without the report.
        var provider = new DevExpress.DataAccess.Native.ExpressionEditor.CriteriaOperatorValidatorProvider(isModifyCriteria: false);
        var editorContextFactory = new DevExpress.DataAccess.Native.ExpressionEditor.ExpressionEditorContextFactoryBase(provider, colorProvider);

        return editorContextFactory.Create(settings);
    }
}

class StubExpressionEditorColorProvider : IExpressionEditorColorProvider {
    public System.Drawing.Color GetColorForElement(ExpressionElementKind elementKind) => System.Drawing.Color.Empty;
}
