/*
 * Adapts PteBehaviorSource to a filter editor. It generates in Filter mode under
 * EnableInFilterEditor and reruns SetUp when that flag changes. Subscribing also listens for the
 * filter editor's ExpressionLoaded event. Each time that event reports an ExpressionEditorControl
 * while EnableInExpressionEditor is on, a new ExpressionEditorPteBehaviorSource is created for
 * that editor.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.Xpf.ExpressionEditor;
using DevExpress.Xpf.Core.FilteringUI;
using DevExpress.Xpf.Grid.Native;

namespace DevExpress.AIIntegration.Wpf {
	class FilterEditorPteBehaviorSource : PteBehaviorSource<FilterEditorControl> {
		internal ICustomFilterEditor FilterEditor => Component;
		protected override AIExpressionGenerationMode Mode => AIExpressionGenerationMode.Filter;
		protected override bool IsEnabled => EnableInFilterEditor;
		public FilterEditorPteBehaviorSource(FilterEditorControl component) : base(component) { }
		public override void Subscribe() {
			base.Subscribe();
			FilterEditor.ExpressionLoaded += OnFilterExpressionLoaded;
		}
		public override void Unsubscribe() {
			base.Unsubscribe();
			FilterEditor.ExpressionLoaded -= OnFilterExpressionLoaded;
		}
		void OnFilterExpressionLoaded(object? sender, FilterExpressionEventArgs e) {
			if(!EnableInExpressionEditor)
				return;
			if(e.ExpressionEditor is not ExpressionEditorControl editor)
				return;
			var subscription = new ExpressionEditorPteBehaviorSource(editor);
			subscription.SetEnableInExpressionEditor(EnableInExpressionEditor);
			subscription.SetIncludeDocumentation(IncludeDocumentation);
			subscription.SetAIExpressionGenerationSettings(Settings);
			// Subscribe is called after the documentation flag, settings and toggle have been
			// copied, so its SetUp runs with all of them.
			subscription.Subscribe();
		}
		public override void SetEnableInFilterEditor(bool enableInFilterEditor) {
			base.SetEnableInFilterEditor(enableInFilterEditor);
			SetUp();
		}
	}
}
