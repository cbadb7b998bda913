// Written from its callers (SmartAutoCompleteBehavior registers it for TextEdit; MemoEditAutoCompleteBehaviorSource
// attaches the behaviour to a memo's popup editor) and the services beside it (IAutoCompleteService,
// IAutoCompleteRequestService, AutoCompleteState, AutoCompleteFlyoutControl): after a pause in typing, the text before
// the caret is sent for its continuation, which is shown in a flyout at the caret; Tab inserts it, Escape or typing
// drops it.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// State moves from Idle to WaitForUserTypingPause, then ImplicitPending, then Ready when a
    /// flyout is shown. Reset returns it to Idle from any point.
    /// </summary>
    public class TextEditAutoCompleteBehaviorSource : BehaviorSource<TextEdit>, IAutoCompleteBehaviorSource {
        readonly IAutoCompleteService service = new DefaultAutoCompleteService();
        readonly IAutoCompleteRequestService requestService = new DefaultAutoCompleteRequestService();
        /// <summary>
        /// Only the newest request has its token here, and every Reset cancels it, so an outdated
        /// request can never open the flyout.
        /// </summary>
        CancellationTokenSource pending;
        AutoCompleteFlyoutControl flyout;
        string completion;
        /// <summary>
        /// This is set while ApplyCompletion edits the text, so OnTextChanged ignores that edit
        /// instead of starting a new request.
        /// </summary>
        bool applying;
        public TextEditAutoCompleteBehaviorSource(TextEdit component) : base(component) { }
        public AutoCompleteState State { get; private set; } = AutoCompleteState.Idle;
        /// <summary>
        /// The behaviour is looked up on each request. Without one the delay falls back to 500 ms
        /// and the role to null.
        /// </summary>
        SmartAutoCompleteBehavior Behavior => Interaction.GetBehaviors(Component).OfType<SmartAutoCompleteBehavior>().FirstOrDefault();

        public void SubscribeComponent() {
            Component.TextChanged += OnTextChanged;
            Component.PreviewKeyDown += OnPreviewKeyDown;
            Component.LostKeyboardFocus += OnLostKeyboardFocus;
        }
        public void UnsubscribeComponent() {
            Component.TextChanged -= OnTextChanged;
            Component.PreviewKeyDown -= OnPreviewKeyDown;
            Component.LostKeyboardFocus -= OnLostKeyboardFocus;
            Reset();
        }
        void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) => Reset();
        void OnPreviewKeyDown(object sender, KeyEventArgs e) {
            // Keys are handled only while a completion is shown. Any other key passes through, and
            // the text change it causes resets the state.
            if(State != AutoCompleteState.Ready) return;
            if(e.Key == Key.Tab) {
                // The completion is copied first because Reset clears the field.
                string text = completion;
                Reset();
                applying = true;
                try { service.ApplyCompletion(Component, text); } finally { applying = false; }
                e.Handled = true;
            } else if(e.Key == Key.Escape) {
                Reset();
                e.Handled = true;
            }
        }
        void OnTextChanged(object sender, TextChangedEventArgs e) {
            if(applying) return;
            Reset();
            // Math.Min keeps Substring within the text if the caret index runs past it. For
            // example, "Hello world" with the caret at 5 gives "Hello".
            string text = Component.Text.Substring(0, Math.Min(Component.CaretIndex, Component.Text.Length));
            if(!service.ShouldAutoComplete(text)) return;
            // The request is not awaited, so the handler returns at once.
            _ = RequestAsync(text);
        }
        /// <summary>Waits for the typing pause, then asks for the continuation of the text before the caret.</summary>
        async Task RequestAsync(string text) {
            // The local copy keeps this request's token even after a later Reset replaces pending.
            var source = pending = new CancellationTokenSource();
            SmartAutoCompleteBehavior behavior = Behavior;
            try {
                State = AutoCompleteState.WaitForUserTypingPause;
                // A Reset during the delay or the request cancels the token. The
                // OperationCanceledException ends the method silently, and Reset has already set
                // Idle.
                await Task.Delay(behavior?.TypingPauseDelay ?? 500, source.Token);
                State = AutoCompleteState.ImplicitPending;
                string significant = service.ExtractSignificantPart(text);
                string response = await requestService.AutoCompleteAsync(significant, behavior?.UserRole, source.Token);
                // Cancellation is checked again in case the request returned without throwing
                // after a Reset.
                if(source.IsCancellationRequested || string.IsNullOrEmpty(response)) { State = AutoCompleteState.Idle; return; }
                completion = service.ExtractCompletion(significant, response);
                if(string.IsNullOrEmpty(completion)) { State = AutoCompleteState.Idle; return; }
                ShowFlyout(completion);
                State = AutoCompleteState.Ready;
            } catch(OperationCanceledException) {
            }
        }
        void ShowFlyout(string text) {
            // One flyout is created per source, placed against the text edit and reused.
            flyout ??= new AutoCompleteFlyoutControl { PlacementTarget = Component };
            // If the template has no PART_Completion TextBlock, the flyout still opens, without
            // the text.
            if(flyout.FindElementInPopup("PART_Completion") is TextBlock block) block.Text = text;
            flyout.IsOpen = true;
        }
        void Reset() {
            // Cancelling first stops a pending request before the flyout closes and the state
            // returns to Idle.
            pending?.Cancel();
            pending = null;
            completion = null;
            if(flyout != null) flyout.IsOpen = false;
            State = AutoCompleteState.Idle;
        }
    }
}
