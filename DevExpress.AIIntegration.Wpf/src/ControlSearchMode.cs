/*
 * Names the three search modes a control can use: Standard, Semantic and Hybrid.
 */
namespace DevExpress.AIIntegration.Wpf {
    public enum ControlSearchMode {
        Standard,
        Semantic,
        Hybrid,
    }
}
