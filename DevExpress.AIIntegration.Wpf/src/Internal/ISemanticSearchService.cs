/*
 * Declares item filtering, the ordering of two items relative to each other, and the active search
 * mode.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ISemanticSearchService {
        bool Pass(object item);
        bool IsAbove(object item1, object item2);
        ControlSearchMode SearchMode { get; }
    }
}
