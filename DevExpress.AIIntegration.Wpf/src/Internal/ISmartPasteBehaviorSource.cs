/*
 * Declares what a component supplies for smart paste: descriptions of its items for the request, a
 * check whether pasting can run, a way to apply the response, behavior subscription, a notice of
 * pasting from the clipboard, a wait indicator and error display. Two events let the menu be
 * customized and its items be removed.
 */
using System;
using System.Collections.Generic;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface ISmartPasteBehaviorSource {
        event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        event EventHandler RemoveMenuItems;
        IList<SmartPasteRequest.ItemInfo> GetItemsInfo();
        bool CanExecute();
        void SmartPaste(SmartPasteResponse response);
        void SubscribeToComponent(AIBehavior behavior);
        void UnsubscribeFromComponent(AIBehavior behavior);
        bool RaisePastingFromClipboard();
        void ShowWaitIndicator();
        void CloseWaitIndicator();
        void ShowErrorMessage(string message);
    }
}
