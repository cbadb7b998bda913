/*
 * Extends the expression editor source for unbound columns. It remembers the column info passed to
 * SetUp and adds one ColumnInfo per listed column to the context used for generation, named by the
 * column's caption and typed by its field type.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Xpf.ExpressionEditor;
using System.Linq;

namespace DevExpress.AIIntegration.Wpf {
	class UnboundExpressionEditorPteBehaviorSource : ExpressionEditorPteBehaviorSource {
		private DevExpress.Data.IDataColumnInfo? columnInfo;
		public UnboundExpressionEditorPteBehaviorSource(ExpressionEditorControl editor) : base(editor) { }
		/// <summary>
		/// base.SetUp is called without columnInfo. Storing it afterwards is enough, because the
		/// context is built only when a prompt is sent.
		/// </summary>
		internal override void SetUp(DevExpress.Data.IDataColumnInfo? columnInfo = null) {
			base.SetUp();
			this.columnInfo = columnInfo;
		}
		internal override ExpressionEditorContext GetExpressionEditorContext() {
			var context = ExpressionEditorContextHelper.GetContext(true, true, true, Component as DevExpress.Data.ExpressionEditor.IExpressionEditor);
			if(!IncludeDocumentation)
				context.Functions.Clear();
			if(columnInfo is not null) {
				var columns = columnInfo.Columns.Select(c => new ColumnInfo { Name = c.Caption, Type = c.FieldType });
				context.Columns.AddRange(columns);
			}
			return context;
		}
	}
}
