/*
 * Wraps a ReportDesigner in the generic BehaviorSource base so it can be exposed as an
 * IReportDesignerBehaviorSource; it adds no members of its own.
 */
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Reports.UserDesigner;
namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    public class ReportDesignerBehaviorSource : BehaviorSource<ReportDesigner>, IReportDesignerBehaviorSource {
        public ReportDesignerBehaviorSource(ReportDesigner component) : base(component) { }
        
    }
}
