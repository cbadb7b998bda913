/*
 * Carries AI autocomplete into a MemoEdit's popup editor. When the popup opens, the TextEdit named
 * PART_PopupContent inside it gets a new SmartAutoCompleteBehavior. That behavior copies the
 * progress-indicator and typing-pause settings of the behavior on the MemoEdit. When the popup
 * closes, the behavior is removed and both references are cleared. SubscribeComponent and
 * UnsubscribeComponent attach and detach the two handlers.
 */
using System.Linq;
using System.Windows;
using DevExpress.AIIntegration;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class MemoEditAutoCompleteBehaviorSource : BehaviorSource<MemoEdit>, IAutoCompleteBehaviorSource {
        SmartAutoCompleteBehavior internalBehavior;
        TextEdit internalTextEdit;
        public MemoEditAutoCompleteBehaviorSource(MemoEdit component) : base(component) { }
        public void SubscribeComponent() {
            Component.PopupOpened     += OnComponentPopupOpened;
            Component.PopupClosing    += OnComponentPopupClosing;
        }
        public void UnsubscribeComponent() {
            Component.PopupOpened     -= OnComponentPopupOpened;
            Component.PopupClosing    -= OnComponentPopupClosing;
        }
        void OnComponentPopupOpened(object sender, RoutedEventArgs e) {
            // The cast throws if the named element is not a TextEdit. A missing element leaves the
            // popup without autocomplete.
            internalTextEdit = (TextEdit)LayoutHelper.FindElementByName(Component.PopupRoot, "PART_PopupContent");
            if (internalTextEdit == null)
                return;
            // Requires exactly one SmartAutoCompleteBehavior on the MemoEdit; Single throws when
            // there is none or there are several.
            var originalBehavior = Interaction.GetBehaviors(Component).OfType<SmartAutoCompleteBehavior>().Single();
            internalBehavior = new SmartAutoCompleteBehavior
            {
                ShowProgressIndicator = originalBehavior.ShowProgressIndicator,
                TypingPauseDelay = originalBehavior.TypingPauseDelay,
            };
            Interaction.GetBehaviors(internalTextEdit).Add(internalBehavior);
        }
        void OnComponentPopupClosing(object sender, ClosingPopupEventArgs e) {
            if (internalTextEdit != null && internalBehavior != null)
                Interaction.GetBehaviors(internalTextEdit).Remove(internalBehavior);

            internalTextEdit = null;
            internalBehavior = null;
        }
    }
}
