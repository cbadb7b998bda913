/*
 * Immutable pair of the action chosen for generated text and that text; Output defaults to null,
 * as for a Cancel result.
 */
using DevExpress.AIIntegration.Desktop;
using DevExpress.Mvvm;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Localization;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class ControlResult {
        public ControlResult(ControlResultKind kind, string output = null) {
            Kind = kind;
            Output = output;
        }
        public ControlResultKind Kind { get; }
        public string Output { get; }
    }
}
