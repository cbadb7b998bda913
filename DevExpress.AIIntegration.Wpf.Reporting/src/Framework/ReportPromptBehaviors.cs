// Written from their callers' counterparts (ReportPromptToExpressionBehaviorSource and ReportPromptToReportBehaviorSource
// hold the jobs and nothing starts them): the behaviours that, attached to the report designer, register the AI
// expression/filter editor customizations with their settings, and the AI report wizard with its prompts.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.AIIntegration.Reporting;
using DevExpress.AIIntegration.Reporting.Common.Native;
using DevExpress.AIIntegration.Wpf.Reporting.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Reports.UserDesigner;

namespace DevExpress.AIIntegration.Wpf.Reporting {
    /// <summary>
    /// RetryAttemptCount and the two Enable flags are read only in OnAttached, so changing them
    /// afterwards has no effect until the behaviour is detached and attached again. Temperature and
    /// PromptAugmentation are inherited from ReportDesignerBehaviorBase.
    /// </summary>
    public class ReportPromptToExpressionBehavior : ReportDesignerBehaviorBase {
        public static readonly DependencyProperty RetryAttemptCountProperty;
        public static readonly DependencyProperty EnableInExpressionEditorProperty;
        public static readonly DependencyProperty EnableInFilterEditorProperty;
        static ReportPromptToExpressionBehavior() {
            // The defaults are no retries and both editors enabled.
            DependencyPropertyRegistrator<ReportPromptToExpressionBehavior>.New()
                .Register(nameof(RetryAttemptCount), out RetryAttemptCountProperty, 0)
                .Register(nameof(EnableInExpressionEditor), out EnableInExpressionEditorProperty, true)
                .Register(nameof(EnableInFilterEditor), out EnableInFilterEditorProperty, true);
            // Each ReportDesigner this behaviour attaches to gets its own
            // ReportPromptToExpressionBehaviorSource from this factory, and the base class exposes
            // it as BehaviorSource.
            RegisterBehaviorSource<ReportDesigner, ReportPromptToExpressionBehavior>(designer => new ReportPromptToExpressionBehaviorSource(designer));
        }
        public int RetryAttemptCount { get => (int)GetValue(RetryAttemptCountProperty); set => SetValue(RetryAttemptCountProperty, value); }
        public bool EnableInExpressionEditor { get => (bool)GetValue(EnableInExpressionEditorProperty); set => SetValue(EnableInExpressionEditorProperty, value); }
        public bool EnableInFilterEditor { get => (bool)GetValue(EnableInFilterEditorProperty); set => SetValue(EnableInFilterEditorProperty, value); }
        /// <summary>
        /// This is null when BehaviorSource is absent or of another type, and OnAttached then does
        /// nothing.
        /// </summary>
        ReportPromptToExpressionBehaviorSource Source => BehaviorSource as ReportPromptToExpressionBehaviorSource;
        protected override void OnAttached() {
            base.OnAttached();
            if(Source == null) return;
            // The settings are handed over before either customization service is added.
            Source.SetAIReportExpressionGenerationSettings(new AIReportExpressionGenerationSettings { RetryAttemptCount = RetryAttemptCount, Temperature = Temperature, PromptAugmentation = PromptAugmentation });
            if(EnableInExpressionEditor) Source.AddAIExpressionEditorCustomizationService();
            if(EnableInFilterEditor) Source.AddAIFilterEditorCustomizationService();
        }
        protected override void OnDetaching() {
            // Both services are removed unconditionally, even if an Enable flag kept one from
            // being added.
            Source?.RemoveAIExpressionEditorCustomizationService();
            Source?.RemoveAIFilterEditorCustomizationService();
            base.OnDetaching();
        }
    }

    /// <summary>
    /// RetryAttemptCount defaults to 3 and reaches the generator as RetryErrorCount. Like the
    /// expression behaviour, all values are read once in OnAttached.
    /// </summary>
    public class ReportPromptToReportBehavior : ReportDesignerBehaviorBase {
        public static readonly DependencyProperty PredefinedPromptsProperty;
        public static readonly DependencyProperty RetryAttemptCountProperty;
        static ReportPromptToReportBehavior() {
            DependencyPropertyRegistrator<ReportPromptToReportBehavior>.New()
                .Register(nameof(PredefinedPrompts), out PredefinedPromptsProperty, default(List<AIReportPrompt>))
                .Register(nameof(RetryAttemptCount), out RetryAttemptCountProperty, 3);
            RegisterBehaviorSource<ReportDesigner, ReportPromptToReportBehavior>(designer => new ReportPromptToReportBehaviorSource(designer));
        }
        public ReportPromptToReportBehavior() {
            // SetCurrentValue fills in the default prompts for this instance, and a value later
            // set in XAML or by a binding still replaces it.
            SetCurrentValue(PredefinedPromptsProperty, AIReportPromptCollection.GetDefaultReportPrompts().ToList());
        }
        public List<AIReportPrompt> PredefinedPrompts { get => (List<AIReportPrompt>)GetValue(PredefinedPromptsProperty); set => SetValue(PredefinedPromptsProperty, value); }
        public int RetryAttemptCount { get => (int)GetValue(RetryAttemptCountProperty); set => SetValue(RetryAttemptCountProperty, value); }
        ReportPromptToReportBehaviorSource Source => BehaviorSource as ReportPromptToReportBehaviorSource;
        protected override void OnAttached() {
            base.OnAttached();
            if(Source == null) return;
            // The prompt list is passed as it stands at attach time.
            Source.AddAiWizardCustomizationService(new AIReportGeneratorSettings { RetryErrorCount = RetryAttemptCount, Temperature = Temperature, PromptAugmentation = PromptAugmentation }, PredefinedPrompts);
            // The wizard window is set up only after the customization service exists.
            Source.SetupWizardWindow();
        }
        protected override void OnDetaching() {
            Source?.RemoveAiWizardCustomizationService();
            base.OnDetaching();
        }
    }
}
