/*
 * Declares the settings and hooks for prompt-to-expression behavior: read-only flags for including
 * documentation and for enabling it in the expression editor and filter editor, each with a
 * matching setter, plus subscribe and unsubscribe calls and the generation settings.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IPromptToExpressionBehaviorSource {
        bool IncludeDocumentation { get; }
        bool EnableInExpressionEditor { get; }
        bool EnableInFilterEditor { get; }
        void SetIncludeDocumentation(bool includeDocumentation);
        void SetEnableInExpressionEditor(bool enableInExpressionEditor);
        void SetEnableInFilterEditor(bool enableInFilterEditor);
        void Subscribe();
        void Unsubscribe();
        void SetAIExpressionGenerationSettings(AIExpressionGenerationSettings settings);
    }
}
