/*
 * Chooses which text feeds a request: the whole document, the current page or the selection.
 */
namespace DevExpress.AIIntegration.Desktop.Internal {
    public enum DocumentTextSource {
        Document,
        Page,
        Selection,
    }
}
