/*
 * Passes an AI expression-generation request to ExpressionRetryOrchestrator.GenerateExpression and
 * hands on every argument unchanged. It returns that task as is, so the result, any fault and any
 * cancellation all come straight from it.
 */
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class CustomExpressionOrchestrator {
        public static Task<string> GenerateExpression(IAIExtensionsContainer aiExtensionsContainer, 
            string currentExpression,
            string prompt, ExpressionEditorContext context, 
            AIExpressionGenerationMode generationMode,
            float? temperature, int retryCount, 
            string promptAugmentation, 
            CancellationToken cancellationToken) {
            return ExpressionRetryOrchestrator.GenerateExpression(aiExtensionsContainer, currentExpression, prompt, context, generationMode, temperature, retryCount, promptAugmentation, cancellationToken);
        }
    }
}
