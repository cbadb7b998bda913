/*
 * Adapts PteBehaviorSource to a standalone expression editor. It generates in Expression mode and
 * is governed by EnableInExpressionEditor. It reruns SetUp when that flag changes, so the prompt
 * template is added or removed at once.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.Xpf.ExpressionEditor;

namespace DevExpress.AIIntegration.Wpf {
	class ExpressionEditorPteBehaviorSource : PteBehaviorSource<ExpressionEditorControl> {
		public ExpressionEditorPteBehaviorSource(ExpressionEditorControl editor) : base(editor) { }
		protected override AIExpressionGenerationMode Mode => AIExpressionGenerationMode.Expression;
		protected override bool IsEnabled => EnableInExpressionEditor;
		public override void SetEnableInExpressionEditor(bool enableInExpressionEditor) {
			base.SetEnableInExpressionEditor(enableInExpressionEditor);
			SetUp();
		}
	}
}
