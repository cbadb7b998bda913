/*
 * Attaches AI autocomplete to TextEdit and MemoEdit editors. The behavior holds three settings:
 * typing pause delay, whether a progress indicator is shown, and a user role. OnAttached creates a
 * source for the associated editor and subscribes it to the component. OnDetaching unsubscribes
 * the source and drops the reference, so the attach and detach calls must come in pairs.
 */
namespace DevExpress.AIIntegration.Wpf {
    using System.Windows;
    using DevExpress.AIIntegration.Wpf.Internal;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.RichEdit;

    public class SmartAutoCompleteBehavior : AIBehavior {
        public static readonly DependencyProperty TypingPauseDelayProperty;
        public static readonly DependencyProperty ShowProgressIndicatorProperty;
        public static readonly DependencyProperty UserRoleProperty;

        static SmartAutoCompleteBehavior() {
            DependencyPropertyRegistrator<SmartAutoCompleteBehavior>.New()
                .Register(nameof(TypingPauseDelay), out TypingPauseDelayProperty, 500)
                .Register(nameof(ShowProgressIndicator), out ShowProgressIndicatorProperty, true)
                .Register(nameof(UserRole), out UserRoleProperty, string.Empty)
            ;
            // TextEdit and MemoEdit each get their own autocomplete source type.
            RegisterBehaviorSource<TextEdit, SmartAutoCompleteBehavior>(te => new TextEditAutoCompleteBehaviorSource(te));
            RegisterBehaviorSource<MemoEdit, SmartAutoCompleteBehavior>(me => new MemoEditAutoCompleteBehaviorSource(me));
        }

        public int TypingPauseDelay {
            get { return (int)GetValue(TypingPauseDelayProperty); }
            set { SetValue(TypingPauseDelayProperty, value); }
        }
        public bool ShowProgressIndicator {
            get { return (bool)GetValue(ShowProgressIndicatorProperty); }
            set { SetValue(ShowProgressIndicatorProperty, value); }
        }
        public string? UserRole {
            get { return (string?)GetValue(UserRoleProperty); }
            set { SetValue(UserRoleProperty, value); }
        }

        IAutoCompleteBehaviorSource? behaviorSource;

        protected override void OnAttached() {
            base.OnAttached();
            // The cast assumes the factory registered for the associated control type returns an
            // autocomplete source.
            behaviorSource = (IAutoCompleteBehaviorSource)CreateBehaviorSource(AssociatedObject, this);
            behaviorSource.SubscribeComponent();
        }
        protected override void OnDetaching() {
            // The null-conditional call lets detaching proceed when no source was ever created.
            behaviorSource?.UnsubscribeComponent();
            behaviorSource = null;
            base.OnDetaching();
        }
    }
}
