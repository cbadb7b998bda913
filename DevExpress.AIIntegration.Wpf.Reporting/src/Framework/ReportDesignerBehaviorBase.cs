// Written from its callers (ReportDesignerBehaviorSource implements IReportDesignerBehaviorSource; ValueConverters
// loads this assembly's images through ReportDesignerBehaviorBase): the base of behaviours attached to the report
// designer, which reach it through the designer source registered for their type.
using DevExpress.AIIntegration.Wpf.Reporting.Internal;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    /// <summary>A behaviour source of the report designer.</summary>
    public interface IReportDesignerBehaviorSource { }
}

namespace DevExpress.AIIntegration.Wpf.Reporting {
    public abstract class ReportDesignerBehaviorBase : AIBehavior {
        protected IReportDesignerBehaviorSource BehaviorSource { get; private set; }
        protected override void OnAttached() {
            base.OnAttached();
            BehaviorSource = CreateBehaviorSource(AssociatedObject, this) as IReportDesignerBehaviorSource;
        }
        protected override void OnDetaching() {
            BehaviorSource = null;
            base.OnDetaching();
        }
    }
}
