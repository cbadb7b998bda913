// Written from its caller (PromptToExpressionBehavior registers it for GridControl and TreeListControl) and the
// sources beside it (UnboundExpressionEditorPteBehaviorSource, FilterEditorPteBehaviorSource): a grid's view opens
// an unbound expression editor or a filter editor; each one opened gets the prompt editor with the behaviour's
// settings, the unbound one with the column's neighbours.
using System.Collections.Generic;
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Grid;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>
    /// The editor settings are kept here and copied into a new source for each unbound expression
    /// editor or filter editor the grid's view creates. Flags default to true.
    /// </summary>
    class DataControlBasePromptToExpressionBehaviorSource : BehaviorSource<DataControlBase>, IPromptToExpressionBehaviorSource {
        AIExpressionGenerationSettings settings = new AIExpressionGenerationSettings();
        DataViewBase view;
        public DataControlBasePromptToExpressionBehaviorSource(DataControlBase component) : base(component) { }
        public bool IncludeDocumentation { get; private set; } = true;
        public bool EnableInExpressionEditor { get; private set; } = true;
        public bool EnableInFilterEditor { get; private set; } = true;
        public void SetIncludeDocumentation(bool includeDocumentation) => IncludeDocumentation = includeDocumentation;
        public void SetEnableInExpressionEditor(bool enableInExpressionEditor) => EnableInExpressionEditor = enableInExpressionEditor;
        public void SetEnableInFilterEditor(bool enableInFilterEditor) => EnableInFilterEditor = enableInFilterEditor;
        public void SetAIExpressionGenerationSettings(AIExpressionGenerationSettings settings) => this.settings = settings;
        public void Subscribe() {
            // The view is cached so that Unsubscribe detaches from the same view it attached to. A
            // control without a View subscribes to nothing.
            view = Component.View;
            if(view == null) return;
            view.UnboundExpressionEditorCreated += OnUnboundExpressionEditorCreated;
            view.FilterEditorCreated += OnFilterEditorCreated;
        }
        public void Unsubscribe() {
            if(view == null) return;
            view.UnboundExpressionEditorCreated -= OnUnboundExpressionEditorCreated;
            view.FilterEditorCreated -= OnFilterEditorCreated;
            // Clearing the cached view makes a second Unsubscribe a no-op.
            view = null;
        }
        void OnUnboundExpressionEditorCreated(object sender, UnboundExpressionEditorEventArgs e) {
            // Each opened editor gets its own source. Configure runs before SetUp, so the settings
            // are in place when SetUp receives the column.
            var source = new UnboundExpressionEditorPteBehaviorSource(e.ExpressionEditorControl);
            Configure(source);
            source.SetUp(e.Column);
        }
        void OnFilterEditorCreated(object sender, FilterEditorEventArgs e) {
            var source = new FilterEditorPteBehaviorSource(e.FilterControl);
            // As with the unbound editor, settings are copied before Subscribe.
            Configure(source);
            source.Subscribe();
        }
        /// <summary>
        /// Values are copied at the moment an editor opens, so a later setter call affects only
        /// editors opened after it.
        /// </summary>
        void Configure(IPromptToExpressionBehaviorSource source) {
            source.SetIncludeDocumentation(IncludeDocumentation);
            source.SetEnableInExpressionEditor(EnableInExpressionEditor);
            source.SetEnableInFilterEditor(EnableInFilterEditor);
            source.SetAIExpressionGenerationSettings(settings);
        }
    }
}
