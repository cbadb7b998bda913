/*
 * Declares how a component takes part in semantic search: it exposes its search string, receives
 * the search service, subscribes a behavior, runs a search and shows or hides progress.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ISemanticSearchBehaviorSource {
        string SearchString { get; }
        void SetSemanticSearchService(ISemanticSearchService service);
        void Subscribe(AIBehavior behavior);
        void Unsubscribe(AIBehavior behavior);
        void DoSearch(bool probe);
        void ShowProgressIndicator();
        void HideProgressIndicator();
    }
}
