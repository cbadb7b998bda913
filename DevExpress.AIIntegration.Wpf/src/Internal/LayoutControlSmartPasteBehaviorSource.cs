/*
 * Lets a LayoutControl take part in AI smart paste. It collects the editable editors inside the
 * layout, describes them for the request and writes the returned values back. GetItemsInfo and
 * SmartPaste both rebuild the item list through GetAffectedItems and match values to items by the
 * id from GetStringId. A value therefore lands only if the same item object is still visible,
 * enabled and writable when the response arrives. Context-menu opening is hooked so subscribers
 * can add menu commands, and customization mode suppresses both pasting and the menu. A
 * LoadingAdorner over the control serves as the wait indicator and the error display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;

namespace DevExpress.AIIntegration.Wpf.Internal {
    class LayoutControlSmartPasteBehaviorSource : BehaviorSource<LayoutControl>, ISmartPasteBehaviorSource {
        LoadingAdorner loadingAdorner;
        public LayoutControlSmartPasteBehaviorSource(LayoutControl component) : base(component) { }

        public event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        public event EventHandler RemoveMenuItems;
        
        public bool CanExecute() => !Component.IsCustomization && GetAffectedItems().Any();

        public IList<SmartPasteRequest.ItemInfo> GetItemsInfo() {
            IEnumerable<LayoutItem> allLayoutItems = GetAffectedItems();
            IEnumerable<SmartPasteRequest.ItemInfo> allItems = allLayoutItems
               .Select(item => GetItemInfo(item))
               .Where(x => x != null);
            return allItems.ToList();
        }

        /// <summary>
        /// Returns null, so GetItemsInfo drops the item, when the content fails CheckBaseEdit or
        /// when the item has neither label text nor a description. The description sent along
        /// includes the editor's formatting prompt.
        /// </summary>
        SmartPasteRequest.ItemInfo GetItemInfo(LayoutItem item) {
            IBaseEdit editor = item.Content as IBaseEdit;
            if (!SmartPasteBehavior.CheckBaseEdit(editor))
                return null;
            string formattingPrompt = SmartPasteFormattingHelper.GetFormattingPrompt(editor);
            string itemDescriptionValue = SmartPasteFormattingHelper.GetDescriptionWithFormattingPrompt(SmartPasteBehavior.GetItemDescription(item), formattingPrompt);
            if (string.IsNullOrEmpty(item.Label?.ToString()) && string.IsNullOrEmpty(itemDescriptionValue))
                return null;
            return new SmartPasteRequest.ItemInfo(GetStringId(item), item.Label?.ToString() ?? string.Empty, itemDescriptionValue);
        }

        /// <summary>
        /// The id is only the hash code with an "id" prefix, for example id42 for a hash code of
        /// 42. SmartPaste recomputes it for each live item to match response values, so it
        /// identifies an item only while that same object stays in the layout.
        /// </summary>
        internal static string GetStringId(LayoutItem layoutItem) => $"id{layoutItem.GetHashCode()}";

        /// <summary>
        /// Filters the tree walk through CanEditItem. The result is a deferred query, so each
        /// enumeration walks the layout again.
        /// </summary>
        IEnumerable<LayoutItem> GetAffectedItems() => GetLayoutItemsRecursive().Where(CanEditItem);

        IEnumerable<LayoutItem> GetLayoutItemsRecursive() {
            var result = new List<LayoutItem>();
            GetLayoutItemsRecursive(Component.Children, ref result);
            return result;
        }

        void GetLayoutItemsRecursive(UIElementCollection group, ref List<LayoutItem> result) {
            foreach (var element in group) {
                GetLayoutItemsRecursive(element as UIElement, ref result);
            }
        }

        /// <summary>
        /// Excluded, hidden or disabled groups cut off their whole subtree, and a tabbed group
        /// contributes only its selected tab, so items on other tabs are never offered. A null
        /// element, as from a failed cast, matches neither pattern and is ignored.
        /// </summary>
        void GetLayoutItemsRecursive(UIElement element, ref List<LayoutItem> result) {
            if (element is LayoutGroup lg) {
                if (SmartPasteBehavior.GetExcludeItem(lg))
                    return;
                if (lg.Visibility != Visibility.Visible || !lg.IsEnabled)
                    return;
                if (lg.View == LayoutGroupView.Tabs) {
                    GetLayoutItemsRecursive(lg.SelectedTabChild as UIElement, ref result);
                } else {
                    GetLayoutItemsRecursive(lg.Children, ref result);
                }
            }
            if (element is LayoutItem li) {
                result.Add(li);
            }
        }

        /// <summary>
        /// An item qualifies only if it is not a read-only DataLayoutItem, is not excluded, is
        /// visible and enabled, and holds a BaseEdit that is itself visible, enabled and not
        /// read-only. Any other kind of content rejects the item.
        /// </summary>
        bool CanEditItem(LayoutItem layoutItem) {
            if (layoutItem is DataLayoutItem dli && dli.IsReadOnly)
                return false;
            if (SmartPasteBehavior.GetExcludeItem(layoutItem))
                return false;
            if (layoutItem.Visibility != Visibility.Visible || !layoutItem.IsEnabled)
                return false;
            BaseEdit editor = layoutItem.Content as BaseEdit;
            if (editor != null) {
                if (editor.Visibility != Visibility.Visible || !editor.IsEnabled)
                    return false;
                if (editor.IsReadOnly)
                    return false;
            } else
                return false;
            return true;
        }

        public bool RaisePastingFromClipboard() => false;

        /// <summary>
        /// Acts only on a completed response and re-checks CanExecute, because the layout may have
        /// entered customization or lost its editable items while the request was running.
        /// </summary>
        public void SmartPaste(SmartPasteResponse response) {
            if (!CanExecute())
                return;
            IEnumerable<LayoutItem> allLayoutItems = GetAffectedItems();
            if (response.IsCompleted) {
                foreach (var item in response.Values) {
                    // Each lookup enumerates the deferred query again, and ids with no current
                    // match are skipped.
                    var layoutItem = allLayoutItems.SingleOrDefault(x => GetStringId(x) == item.Id);
                    if (layoutItem != null) {
                        var baseEdit = layoutItem.Content as BaseEdit;
                        if (baseEdit != null) {
                            // The response value is text, so it is parsed into the editor's value
                            // type before handlers see it.
                            var parsed = SmartPasteFormattingHelper.ParseEditValue(baseEdit, item.Value);

                            // A handler that marks the event handled or cancelled leaves the
                            // editor untouched. Otherwise the value assigned is the event's
                            // NewValue, not the parsed value directly.
                            DevExpress.Xpf.LayoutControl.SmartPasteEditValueChangingEventArgs e = Component.RaiseSmartPasteEditValueChanging(baseEdit, parsed, false);
                            if (!e.Handled && !e.Cancel) {
                                baseEdit.EditValue = e.NewValue;
                                // Validation runs right after the assignment so the editor's
                                // validation state reflects the pasted value.
                                baseEdit.DoValidate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs with UnsubscribeFromComponent, which removes exactly these two handlers.
        /// </summary>
        public virtual void SubscribeToComponent(AIBehavior behavior) {
            Component.ContextMenuOpening += ContextMenuOpeningHandler;
            Component.IsCustomizationChanged += OnIsCustomizationChanged;
        }

        public virtual void UnsubscribeFromComponent(AIBehavior behavior) {
            Component.ContextMenuOpening -= ContextMenuOpeningHandler;
            Component.IsCustomizationChanged -= OnIsCustomizationChanged;
        }

        /// <summary>
        /// Entering customization mode asks subscribers to remove the smart-paste menu items.
        /// Leaving it raises nothing.
        /// </summary>
        void OnIsCustomizationChanged(object sender, System.EventArgs e) {
            if (Component.IsCustomization)
                RemoveMenuItems?.Invoke(this, System.EventArgs.Empty);
        }

        void ContextMenuOpeningHandler(object sender, ContextMenuEventArgs e) {
            // With no CustomizeMenu subscribers there is nothing to add, so the default menu
            // handling is left alone.
            if (CustomizeMenu == null)
                return;
            DoHandleContextMenuOpening(sender, e.OriginalSource);
        }
        /// <summary>
        /// Returns true only when a menu was customized. An existing DX context menu on the source
        /// element is passed to subscribers as is. An element without one gets a new PopupMenu
        /// attached, customized and shown explicitly.
        /// </summary>
        internal bool DoHandleContextMenuOpening(object sender, object originalSource) {
            if (Component.IsCustomization)
                return false;
            var element = originalSource as DependencyObject;
            if (element == null)
                return false;
            if (IsChildOfComponentWithBehavior(element)) {
                var elementUI = originalSource as UIElement;
                if (elementUI != null) {
                    var contextMenuElement = BarManager.GetDXContextMenu(elementUI);
                    if (contextMenuElement != null) {
                        RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = (PopupMenu)contextMenuElement.Popup });
                    } else {
                        var menu = new PopupMenu();
                        BarManager.SetDXContextMenu(elementUI, menu);
                        RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = menu });
                        BarPopupBase.ShowElementContextMenu(elementUI);
                    }
                    return true;
                }
            }
            return false;
        }
        void RaiseCustomizeMenu(object sender, CustomizeMenuEventArgs args) {
            CustomizeMenu?.Invoke(sender, args);
        }
        /// <summary>
        /// Looks up a LayoutControl among the element's parents and checks whether that control has
        /// a SmartPasteBehavior attached. An element with no LayoutControl parent gives false.
        /// </summary>
        protected bool IsChildOfComponentWithBehavior(DependencyObject obj) {
            var component = LayoutHelper.FindAmongParents<LayoutControl>(obj, null);
            if (component != null) {
                bool hasCustomBehavior = Interaction.GetBehaviors(component).Any(behavior => behavior is SmartPasteBehavior);
                return hasCustomBehavior;
            }
            return false;
        }

        /// <summary>
        /// Each call creates a new adorner over the layout control and keeps only the latest one in
        /// loadingAdorner.
        /// </summary>
        public void ShowWaitIndicator() {
            loadingAdorner = new LoadingAdorner(Component, true);
        }

        public void CloseWaitIndicator() {
            loadingAdorner?.Dispose();
            loadingAdorner = null;
        }

        /// <summary>
        /// Has an effect only while a wait indicator exists; otherwise the message is dropped.
        /// </summary>
        public void ShowErrorMessage(string message) {
            loadingAdorner?.ShowMessage(message);
        }
    }
}
