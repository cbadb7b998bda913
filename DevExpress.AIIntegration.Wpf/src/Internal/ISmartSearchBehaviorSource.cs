/*
 * Declares the calls that attach and detach smart search on a component.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ISmartSearchBehaviorSource {
        void SubscribeToComponent();
        void UnsubscribeFromComponent();
    }
}
