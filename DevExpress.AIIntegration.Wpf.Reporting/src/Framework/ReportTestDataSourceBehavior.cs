// Written from its callers (ReportTestDataSourceBehaviorSource names it and holds the whole job: an AI preview button
// in the designer's ribbon header whose preview runs on AI-made test data): the behaviour that starts that source on
// the report designer with its row count, temperature and prompt augmentation.
using System.Windows;
using DevExpress.AIIntegration.Wpf.Reporting.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Reports.UserDesigner;

namespace DevExpress.AIIntegration.Wpf.Reporting {
    public class ReportTestDataSourceBehavior : ReportDesignerBehaviorBase {
        public static readonly DependencyProperty RowCountProperty;
        static ReportTestDataSourceBehavior() {
            DependencyPropertyRegistrator<ReportTestDataSourceBehavior>.New()
                .Register(nameof(RowCount), out RowCountProperty, 10);
            RegisterBehaviorSource<ReportDesigner, ReportTestDataSourceBehavior>(designer => new ReportTestDataSourceBehaviorSource(designer));
        }
        public int RowCount {
            get { return (int)GetValue(RowCountProperty); }
            set { SetValue(RowCountProperty, value); }
        }
        ReportTestDataSourceBehaviorSource Source => BehaviorSource as ReportTestDataSourceBehaviorSource;
        protected override void OnAttached() {
            base.OnAttached();
            if(Source == null) return;
            Source.RowCount = RowCount;
            Source.Temperature = Temperature;
            Source.PromptAugmentation = PromptAugmentation;
            Source.SubscribeEvents();
            Source.AddButtonToRibbonHeader();
        }
        protected override void OnDetaching() {
            Source?.UnsubscribeEvents();
            Source?.RemoveButtonFromRibbonHeader();
            base.OnDetaching();
        }
    }
}
