/*
 * Lists the ways a result can be handled: cancel, replace, insert below or above, or copy to the
 * clipboard.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public enum ControlResultKind {
        Cancel,
        Replace,
        InsertBelow,
        InsertAbove,
        CopyToClipboard,
    }
}
