/*
 * Lists whether smart paste does nothing, updates existing data or appends new data.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public enum SmartPasteAction {
        None,
        Update,
        Append,
    }
}
