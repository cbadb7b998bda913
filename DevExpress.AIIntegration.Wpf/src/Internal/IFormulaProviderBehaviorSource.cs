/*
 * Declares a single call that returns a formula as a string.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IFormulaProviderBehaviorSource {
        string GetFormula();
    }
}
