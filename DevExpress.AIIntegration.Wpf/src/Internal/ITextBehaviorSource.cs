/*
 * Declares the shared text-behavior contract: subscribing a behavior to a component, checking
 * whether it is enabled, customizing the menu and copying text to the clipboard.
 */
using System;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ITextBehaviorSource {
        void SubscribeToComponent(AIBehavior behavior);
        void UnsubscribeFromComponent(AIBehavior behavior);
        event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        bool IsEnabled(AIBehavior behavior);
        void CopyToClipboard(string text);
    }
}
