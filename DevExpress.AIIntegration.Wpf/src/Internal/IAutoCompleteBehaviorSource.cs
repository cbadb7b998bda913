/*
 * Declares the pair of calls that attach and detach auto-complete handling on a component.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IAutoCompleteBehaviorSource {
        void SubscribeComponent();
        void UnsubscribeComponent();
    }
}
