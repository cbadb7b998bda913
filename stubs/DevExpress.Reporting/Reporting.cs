// Stand-in (outside suite's report model XtraReports, its expression editor and data access, not to be had
// here): a report keeps its controls, parameters, fields, rules, data source and layout as set; nothing is
// laid out, rendered or bound.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

namespace DevExpress.XtraReports.UI {
    public enum DataBindingMode { Bindings, Expressions, ExpressionsAdvanced }
    public partial class XRControl : Component {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }
    public partial class CalculatedField : Component { public string Name { get; set; } public string Expression { get; set; } }
    public partial class FormattingRule : Component { public string Name { get; set; } public string Condition { get; set; } }
    public partial class XtraReport : XRControl, IServiceProvider {
        readonly ServiceContainer services = new ServiceContainer();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayName { get; set; }
        /// <summary>The layout as the web designer sends it (JSON), kept as set.</summary>
        public string LayoutJson { get; set; }
        public List<DevExpress.XtraReports.Parameters.Parameter> Parameters { get; } = new List<DevExpress.XtraReports.Parameters.Parameter>();
        public List<CalculatedField> CalculatedFields { get; } = new List<CalculatedField>();
        public List<FormattingRule> FormattingRuleSheet { get; } = new List<FormattingRule>();
        /// <summary>Every control of the report, nested ones included, of the given type.</summary>
        public IEnumerable<T> AllControls<T>() where T : XRControl {
            var stack = new Stack<XRControl>(Controls);
            while(stack.Count > 0) {
                XRControl control = stack.Pop();
                if(control is T t) yield return t;
                foreach(XRControl child in control.Controls) stack.Push(child);
            }
        }
        public IServiceContainer ServiceContainer => services;
        object IServiceProvider.GetService(Type serviceType) => services.GetService(serviceType);
    }
}

namespace DevExpress.XtraReports.UI.CrossTab {
    public partial class XRCrossTabCell : DevExpress.XtraReports.UI.XRControl { }
}

namespace DevExpress.XtraReports.Parameters {
    public partial class Parameter : Component { public string Name { get; set; } public Type Type { get; set; } = typeof(string); public object Value { get; set; } }
}

namespace DevExpress.Data.Controls.ExpressionEditor {
    public enum ExpressionElementKind { Function, Operator, Field, Parameter, Constant }
    public partial interface IExpressionEditorColorProvider { System.Drawing.Color GetColorForElement(ExpressionElementKind elementKind); }
    public partial interface ICriteriaOperatorValidatorProvider { }
    /// <summary>What an expression may name: the columns, parameters and functions of the edited component.</summary>
    public partial class ExpressionEditorContext {
        public object Component { get; set; }
        public ExpressionEditorSettings Settings { get; set; }
        public ICriteriaOperatorValidatorProvider CriteriaOperatorValidatorProvider { get; set; }
    }
    public partial class ExpressionEditorSettings {
        public ExpressionEditorSettings(Type resultType) { ResultType = resultType; }
        public Type ResultType { get; }
        public string PropertyName { get; set; }
        public string EventName { get; set; }
        public bool HideAggregateFunctions { get; set; }
        public bool HideDataSourceVariables { get; set; }
        public bool HideReportItems { get; set; }
        public static ExpressionEditorSettings CreateForParameterExpression(Type type, string propertyName) => new ExpressionEditorSettings(type) { PropertyName = propertyName };
        public static ExpressionEditorSettings CreateForFormattingRule() => new ExpressionEditorSettings(typeof(bool));
        public static ExpressionEditorSettings CreateForCalculatedField() => new ExpressionEditorSettings(null);
        /// <summary>
        /// The calculated-field flag and the control are ignored in this stub; only the result
        /// type, property name and event name reach the settings.
        /// </summary>
        public static ExpressionEditorSettings CreateForExpressionBinding(Type propertyType, bool isCalculatedFieldProperty, string propertyName, string eventName, object control)
            => new ExpressionEditorSettings(propertyType) { PropertyName = propertyName, EventName = eventName };
    }
}

namespace DevExpress.XtraReports.Expressions {
    using DevExpress.Data.Controls.ExpressionEditor;
    public partial interface IReportExpressionEditorDescriptor { }
    public partial class ReportExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public ReportExpressionEditorDescriptor(DevExpress.XtraReports.UI.XtraReport report, object component) { Report = report; Component = component; }
        public DevExpress.XtraReports.UI.XtraReport Report { get; }
        public object Component { get; }
    }
    public partial class ReportParameterExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public ReportParameterExpressionEditorDescriptor(DevExpress.XtraReports.Parameters.Parameter parameter) { Parameter = parameter; }
        public DevExpress.XtraReports.Parameters.Parameter Parameter { get; }
    }
    public partial class CrossTabExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public CrossTabExpressionEditorDescriptor(DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell cell) { Cell = cell; }
        public DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell Cell { get; }
    }
    public static partial class ExpressionEditorContextFactory {
        /// <summary>
        /// This stub keeps only the component and the settings. The data context, the report, the
        /// field, parameter and function descriptors and the color provider are all ignored, so the
        /// context it returns lists nothing an expression could name; the suite's factory uses
        /// these arguments to fill the editor with the report's fields, parameters and functions.
        /// </summary>
        public static ExpressionEditorContext CreateDefault(object component, object dataContext, object report, IReportExpressionEditorDescriptor fields, IReportExpressionEditorDescriptor parameters, IReportExpressionEditorDescriptor functions, ExpressionEditorSettings settings, IExpressionEditorColorProvider colorProvider)
            => new ExpressionEditorContext { Component = component, Settings = settings };
    }
}

namespace DevExpress.XtraReports.Expressions.Native {
    public partial class AIFilterCriteriaValidatorProvider : DevExpress.Data.Controls.ExpressionEditor.ICriteriaOperatorValidatorProvider { }
}

namespace DevExpress.XtraReports.Native.ExpressionEditor {
    public static partial class ReportExpressionEditorExtensions {
        /// <summary>Registers the report as its own data context service, once.</summary>
        public static void AddDataContextService(this DevExpress.XtraReports.UI.XtraReport report) {
            if(report.ServiceContainer.GetService(typeof(DevExpress.XtraReports.UI.XtraReport)) == null)
                report.ServiceContainer.AddService(typeof(DevExpress.XtraReports.UI.XtraReport), report);
        }
    }
}

namespace DevExpress.DataAccess {
    /// <summary>A data source component: its name, and the schema of its results as JSON where known.</summary>
    public abstract partial class DataComponentBase : Component {
        public string Name { get; set; }
        public string ResultSchemaJson { get; set; }
    }
}

namespace DevExpress.DataAccess.Sql {
    public partial interface IDBSchemaProviderEx { }
}


namespace DevExpress.DataAccess.Native.ExpressionEditor {
    using DevExpress.Data.Controls.ExpressionEditor;
    public partial class CriteriaOperatorValidatorProvider : ICriteriaOperatorValidatorProvider {
        public CriteriaOperatorValidatorProvider(bool isModifyCriteria) { IsModifyCriteria = isModifyCriteria; }
        public bool IsModifyCriteria { get; }
    }
    public partial class ExpressionEditorContextFactoryBase {
        readonly ICriteriaOperatorValidatorProvider provider;
        /// <summary>
        /// The color provider is dropped in this stub, so only the validator provider is passed on
        /// to each context that Create builds.
        /// </summary>
        public ExpressionEditorContextFactoryBase(ICriteriaOperatorValidatorProvider provider, IExpressionEditorColorProvider colorProvider) { this.provider = provider; }
        public ExpressionEditorContext Create(ExpressionEditorSettings settings) => new ExpressionEditorContext { Settings = settings, CriteriaOperatorValidatorProvider = provider };
    }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts {
    public static partial class WizardReportStateExtensions {
        public static object SafeGetReportExtensions(this WizardReportState state) => null;
    }
}

namespace DevExpress.XtraPrinting.Native {
    public static partial class ServiceContainerExtensions {
        public static void ReplaceService<T>(this IServiceContainer container, T service, bool promote) {
            container.RemoveService(typeof(T), promote);
            container.AddService(typeof(T), service, promote);
        }
    }
}
