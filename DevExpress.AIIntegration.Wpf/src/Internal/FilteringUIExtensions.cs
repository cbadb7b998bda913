/*
 * Builds an ExpressionEditorContext from an editor's context, which may already be one or may be a
 * filtering UI context. The filtering conversion copies every column info and maps each parameter
 * to its name and type; a null parameter list adds no parameters.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Xpf.Core.FilteringUI;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ExpressionEditor;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public static class FilteringUIExtensions {
        public static ExpressionEditorContext ToExpressionEditorContext(this FilteringUIContext context, IEnumerable<DevExpress.Data.IParameter> parameters = null) {
            var result = ExpressionEditorContextHelper.GetContext();
            result.Columns.AddRange(context.AllColumnInfos);
            result.Parameters.AddRange((parameters ?? Array.Empty<DevExpress.Data.IParameter>()).Select(p => new Data.Controls.ExpressionEditor.ParameterInfo { Name = p.Name, Type = p.Type }));
            return result;
        }
        internal static ExpressionEditorContext GetExpressionEditorContext(this ICustomExpressionEditor editor) {
            if(editor.Context is ExpressionEditorContext ctxt)
                return ctxt;
            if(editor.Context is FilteringUIContext context)
                return context.ToExpressionEditorContext();
            // Any other context type, including null, throws; a null context leaves the type name
            // in the message empty.
            throw new System.NotSupportedException($"Context of type '{editor.Context?.GetType()}' is not supported.");
        }
    }
}
