/*
 * Enumerates the states of the auto-complete flow, from Idle through waiting and pending to Ready.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public enum AutoCompleteState {
        Idle,
        WaitForUserTypingPause,
        ExplicitPending,
        ImplicitPending,
        Ready,
    }
}
