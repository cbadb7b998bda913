/*
 * Adds smart paste to data grid controls. A component-level source creates one view-specific
 * source, chosen by the type of the control's view (table, tree list or card), and passes paste,
 * menu and lifecycle calls on to it. When the control loads, its current view is captured. Once
 * that view has loaded, the view source subscribes to row or node updates to refresh its data, and
 * its menu customization is re-raised. A paste either appends or updates a row, depending on the
 * view source's action. A helper runs different actions depending on whether a view is a table or
 * a tree list.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace DevExpress.AIIntegration.Wpf.Internal {
    class TableViewSmartPasteBehaviorSource : TableTreeListViewSmartPasteBehaviorSource<TableView> {
        private readonly TableView tableView;
        public TableViewSmartPasteBehaviorSource(TableView view, DataControlBase component) : base(view, component) {
            this.tableView = view;
        }

        public override void OnComponentLoaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentLoaded(sender, e);
            // Each load adds RefreshData and the matching unload removes it, so load and unload
            // calls must stay paired or the handler runs more than once per row update.
            tableView.RowUpdated += RefreshData;
        }
        public override void OnComponentUnloaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentUnloaded(sender, e);
            tableView.RowUpdated -= RefreshData;
        }

        protected override bool CheckSender(object sender, object originalSource) {
            if (!base.CheckSender(sender, originalSource)) {
                return false;
            }
            // The sender is rejected when the focused view's control is owned by a detail
            // descriptor whose data control is a GridControl.
            DataControlDetailDescriptor detail = this.tableView.FocusedView.DataControl.OwnerDetailDescriptor as DataControlDetailDescriptor;
            if (detail != null && detail.DataControl is GridControl)
                return false;
            return true;
        }
    }

    class TreeListViewSmartPasteBehaviorSource : TableTreeListViewSmartPasteBehaviorSource<TreeListView> {
        private readonly TreeListView treeListView;
        public TreeListViewSmartPasteBehaviorSource(TreeListView view, DataControlBase component) : base(view, component) {
            this.treeListView = view;
        }

        public override void OnComponentLoaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentLoaded(sender, e);
            treeListView.NodeUpdated += RefreshData;
        }
        public override void OnComponentUnloaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentUnloaded(sender, e);
            treeListView.NodeUpdated -= RefreshData;
        }

        /// <summary>
        /// The edit is committed first so the row is up to date. If the list index maps to a row in
        /// the data provider, the base selection is used. Otherwise the row object is selected
        /// directly according to the navigation style. With a navigation style other than Row or
        /// Cell, nothing is selected.
        /// </summary>
        protected override void SelectRowOrCell(int listIndex, object row) {
            CommitEditingAndUpdateRow();
            if (Component.DataView.DataProviderBase.GetRowByListIndex(listIndex) != null) {
                base.SelectRowOrCell(listIndex, row);
            }
            else if (row != null) {
                if (View.NavigationStyle == GridViewNavigationStyle.Row) {
                    SelectRow(row);
                }
                else if (View.NavigationStyle == GridViewNavigationStyle.Cell) {

                    // In cell navigation the row handle comes from the tree node that holds the
                    // row object.
                    int rowHandle = treeListView.GetNodeByContent(row).RowHandle;
                    SelectCell(rowHandle, row);
                }
            }
        }
    }

    class CardViewSmartPasteBehaviorSource : ViewSmartPasteBehaviorSource<CardView> {
        private readonly CardView cardView;
        private readonly GridControl gridControl;
        /// <summary>
        /// Cell values are written through the GridControl, so any other kind of data control is
        /// refused here with NotSupportedException.
        /// </summary>
        public CardViewSmartPasteBehaviorSource(CardView view, DataControlBase component) : base(view, component) {
            this.cardView = view;
            if (component is GridControl gridControl)
                this.gridControl = gridControl;
            else
                throw new NotSupportedException($"This control ({component.GetType()}) is not supported.");
        }

        public override void OnComponentLoaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentLoaded(sender, e);
            cardView.RowUpdated += RefreshData;
        }
        public override void OnComponentUnloaded(object sender, System.Windows.RoutedEventArgs e) {
            base.OnComponentUnloaded(sender, e);
            cardView.RowUpdated -= RefreshData;
        }

        /// <summary>
        /// Returning false keeps the grid-menu path unused for cards; their menus are handled in
        /// DoHandleContextMenuOpening.
        /// </summary>
        public override bool DoHandleShowGridMenu(object sender, object targetElement, PopupMenu popupMenu) {
            return false;
        }

        public override bool DoHandleContextMenuOpening(object sender, object originalSource) {
            if (!base.DoHandleContextMenuOpening(sender, originalSource))
                return false;

            DependencyObject obj = originalSource as DependencyObject;
            // The menu is only handled for clicks inside a card or on the grid's background part.
            if (IsGridCardChild(obj) || IsBackgroundGridChild(obj)) {
                UIElement targetElement = originalSource as UIElement;
                if (targetElement != null) {
                    // An existing context menu is handed to CustomizeMenu listeners as it is.
                    // Otherwise a new PopupMenu is attached to the element, customized, and then
                    // shown explicitly. The method returns true only when the source is a
                    // UIElement.
                    if (BarManager.GetDXContextMenu(targetElement) != null) {
                        this.RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = (PopupMenu)BarManager.GetDXContextMenu(targetElement) });
                    }
                    else {
                        PopupMenu dxPopupMenu = new PopupMenu();
                        BarManager.SetDXContextMenu(targetElement, dxPopupMenu);
                        this.RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = (PopupMenu)BarManager.GetDXContextMenu(targetElement) });
                        BarPopupBase.ShowElementContextMenu(targetElement);
                    }
                    return true;
                }
            }
            return false;
        }
        public override bool CanExecute() {
            if (!base.CanExecute())
                return false;
            // Update targets a single card, so more than one selected row disables the command;
            // zero or one selected row still passes.
            return Component.GetSelectedRowHandles().Length <= 1;
        }

        protected override bool CheckSender(object sender, object originalSource) {
            if (!base.CheckSender(sender, originalSource)) {
                return false;
            }
            DependencyObject obj = originalSource as DependencyObject;
            // Clicks inside group card rows do not offer smart paste.
            return !HasProhibitedParents_CardView(obj);
        }
        private bool IsGridCardChild(DependencyObject obj) {
            return LayoutHelper.HasAnyAmongParents(obj, typeof(GridControl), typeof(GridCard));
        }
        private bool IsBackgroundGridChild(DependencyObject obj) {
            return LayoutHelper.HasAmongParentsByName(obj, typeof(GridControl), "PART_GridBackground");
        }
        private bool HasProhibitedParents_CardView(DependencyObject obj) {
            return LayoutHelper.HasAnyAmongParents(obj, typeof(GridControl), typeof(GroupCardRowControl));
        }

        /// <summary>
        /// Cards support only updating the current card, never appending.
        /// </summary>
        public override SmartPasteAction GetSmartPasteAction() => SmartPasteAction.Update;
        protected override bool SetCellValues(int rowHandle, SmartPasteResponse response, out int dataSourceRowIndex, out object row) {
            // Items whose column cannot be edited are skipped. Each raw value is parsed through
            // the column's editor for this row before being written, so the stored value has the
            // type the editor expects.
            foreach (SmartPasteResponse.ItemInfo value in response.Values) {
                if (CanEditColumn(value.Id)) {
                    var column = gridControl.Columns[value.Id];
                    var baseEdit = GetBaseEdit(column, rowHandle);
                    object editValue = SmartPasteFormattingHelper.ParseEditValue(baseEdit, value.Value);

                    gridControl.SetCellValue(rowHandle, value.Id, editValue);
                }
            }

            // The outputs give the edited row object and its data-source index for later
            // selection. The method returns true even when no item was written.
            row = gridControl.GetRow(rowHandle);
            dataSourceRowIndex = gridControl.GetListIndexByRowHandle(rowHandle);
            return true;
        }
        /// <summary>
        /// Left empty because GetSmartPasteAction returns Update, so SmartPaste never routes an
        /// append here.
        /// </summary>
        public override void AppendRow(SmartPasteResponse response) { }

        protected override void DoSelectCell(int rowHandle, ColumnBase column) { }
    }

    class DataControlBaseSmartPasteBehaviorSource : BehaviorSource<DataControlBase>, ISmartPasteBehaviorSource {
        private IViewSmartPasteBehaviorSource viewSource;
        private DataViewBase view;
        LoadingAdorner loadingAdorner;
        /// <summary>
        /// The view source is created on first access from the view captured in OnComponentLoaded
        /// and then cached. A view swapped in later keeps the first source. An unsupported view
        /// type throws NotSupportedException.
        /// </summary>
        IViewSmartPasteBehaviorSource ViewSource {
            get {
                if (viewSource == null) {
                    switch (view) {
                        case TableView tv: viewSource = new TableViewSmartPasteBehaviorSource(tv, Component); break;
                        case TreeListView ttlv: viewSource = new TreeListViewSmartPasteBehaviorSource(ttlv, Component); break;
                        case CardView cv: viewSource = new CardViewSmartPasteBehaviorSource(cv, Component); break;
                        default: throw new NotSupportedException($"This view ({view.GetType()}) is not supported.");
                    }
                }
                return viewSource;
            }
        }

        public DataControlBaseSmartPasteBehaviorSource(DataControlBase component) : base(component) {
            
        }

        public event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        public event EventHandler RemoveMenuItems;

        /// <summary>
        /// This stays false until the control has loaded and the view has been captured.
        /// </summary>
        public bool CanExecute() => this.view != null && ViewSource.CanExecute();
        public void SmartPaste(SmartPasteResponse response) {
            if (!CanExecute())
                return;
            // The view source's action picks the path; any other action value leaves the data
            // unchanged.
            switch (ViewSource.GetSmartPasteAction()) {
                case SmartPasteAction.Append:
                    ViewSource.AppendRow(response);
                    break;
                case SmartPasteAction.Update:
                    ViewSource.UpdateRow(response);
                    break;
            }
        }

        public virtual void SubscribeToComponent(AIBehavior behavior) {
            Component.Loaded += OnComponentLoaded;
            Component.Unloaded += OnComponentUnloaded;
            // A control that is already loaded will not raise Loaded again, so the handler is
            // called directly.
            if (Component.IsLoaded)
                OnComponentLoaded(Component, new RoutedEventArgs(System.Windows.FrameworkElement.LoadedEvent));
        }
        public virtual void UnsubscribeFromComponent(AIBehavior behavior) {
            Component.Loaded -= OnComponentLoaded;
            Component.Unloaded -= OnComponentUnloaded;
            // This mirrors SubscribeToComponent, so a loaded control is torn down immediately.
            if (Component.IsLoaded)
                OnComponentUnloaded(Component, new RoutedEventArgs(System.Windows.FrameworkElement.UnloadedEvent));
        }
        protected void OnComponentLoaded(object sender, System.Windows.RoutedEventArgs e) {
            view = Component.DataView;
            // If the view has not loaded yet, wiring is deferred to its Loaded event; otherwise it
            // runs now with null arguments.
            if (!view.IsLoaded)
                view.Loaded += OnViewLoaded;
            else
                OnViewLoaded(null, null);
        }
        void OnViewLoaded(object sender, RoutedEventArgs e) {
            ViewSource.OnComponentLoaded(sender, e);
            ViewSource.CustomizeMenu += OnViewSourceCustomizeMenu;
        }
        protected void OnComponentUnloaded(object sender, System.Windows.RoutedEventArgs e) {
            // This removes the deferred hook in case the view never finished loading.
            view.Loaded -= OnViewLoaded;
            if (ViewSource != null) {
                ViewSource.OnComponentUnloaded(sender, e);
                ViewSource.CustomizeMenu -= OnViewSourceCustomizeMenu;
            }
        }
        void OnViewSourceCustomizeMenu(object o, CustomizeMenuEventArgs c) {
            // The event is re-raised with this source as sender, so listeners see the component
            // source and not the view source.
            CustomizeMenu?.Invoke(this, c);
        }
        void RaiseRemoveMenuItems() => RemoveMenuItems?.Invoke(this, EventArgs.Empty);

        public IList<SmartPasteRequest.ItemInfo> GetItemsInfo() {
            // One item is built for each affected column whose editor passes CheckBaseEdit;
            // columns that fail the check are dropped. For example, three affected columns where
            // one editor fails produce two items.
            IEnumerable<ColumnBase> affectedColumns = ViewSource.GetAffectedColumns();
            var infos = affectedColumns.Select(col => GetItemInfo(col))
                .Where(x => x != null).ToList();
            return infos;
        }

        SmartPasteRequest.ItemInfo GetItemInfo(ColumnBase column) {
            var edit = ViewSource.GetBaseEdit(column);
            if (!SmartPasteBehavior.CheckBaseEdit(edit))
                return null;
            string prompt = SmartPasteFormattingHelper.GetFormattingPrompt(edit);
            // The column description gets the editor's formatting prompt appended, so the reply
            // can match the editor's format.
            string description = SmartPasteFormattingHelper.GetDescriptionWithFormattingPrompt(SmartPasteBehavior.GetItemDescription(column), prompt);

            // The field name identifies the item, and later serves as the value id used when
            // writing cells.
            return new SmartPasteRequest.ItemInfo(column.FieldName, column.HeaderCaption.ToString(), description);
        }

        public bool RaisePastingFromClipboard() {
            // This raises the control's PastingFromClipboard routed event. Handled reports whether
            // a handler took over the paste.
            PastingFromClipboardEventArgs args = new PastingFromClipboardEventArgs(Component, DataControlBase.PastingFromClipboardEvent);
            Component.RaiseEvent(args);
            return args.Handled;
        }

        public void ShowWaitIndicator() {
            // The adorner covers the component until CloseWaitIndicator disposes it.
            this.loadingAdorner = new LoadingAdorner(Component, true);
        }

        public void CloseWaitIndicator() {
            this.loadingAdorner?.Dispose();
            this.loadingAdorner = null;
        }

        public void ShowErrorMessage(string message) {
            // A message appears only while the adorner is open; otherwise nothing is shown.
            loadingAdorner?.ShowMessage(message);
        }
    }
    public static class DataViewBaseClipboardPasteHelper {
        /// <summary>
        /// TableView is tested before TreeListView. Any other view runs the optional fallback, or
        /// nothing if none is given.
        /// </summary>
        public static void InvokeByView<TView>(this TView view, Action<TableView> tableViewAction, Action<TreeListView> treeListViewAction, Action fallback = null) where TView : DataViewBase {
            if (view is TableView tableView) {
                tableViewAction(tableView);
                return;
            }
            if (view is TreeListView treeListView) {
                treeListViewAction(treeListView);
                return;
            }
            fallback?.Invoke();
        }
        public static T InvokeByView<TView, T>(this TView view, Func<TableView, T> tableViewAction, Func<TreeListView, T> treeListViewAction, Func<T> fallback = null) where TView : DataViewBase {
            if (view is TableView tableView) {
                return tableViewAction(tableView);
            }
            if (view is TreeListView treeListView) {
                return treeListViewAction(treeListView);
            }
            // With no fallback, other views get default(T), for example null for a reference type
            // or false for bool.
            return fallback != null ? fallback() : default(T);
        }
    }
}
