/*
 * Adds semantic search to a GridControl by hooking the grid's filter, sort and unbound-data
 * events, adding two hidden helper columns, and binding to the current view's search panel.
 * DoSearch builds two result sets: rows the grid's own search filter accepts, and rows the
 * semantic service passes. It then refreshes the grid so the event handlers can hide, reorder or
 * highlight rows from those sets. A probing flag, set whenever the search text changes, makes the
 * handlers stand aside so that the standard filter alone decides which rows fit. Subscribe hooks
 * everything up, and Connect/Disconnect follow whichever view the grid currently has.
 */
using DevExpress.AIIntegration.SemanticSearch;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.ConditionalFormatting;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace DevExpress.AIIntegration.Wpf.Internal {
    class GridControlSemanticSearchBehaviorSource : BehaviorSource<GridControl>, ISemanticSearchBehaviorSource {
        internal static readonly DependencyProperty SearchControlProperty;
        internal static readonly DependencyProperty ViewProperty;
        internal static readonly DependencyProperty SearchStringProperty;
        /// <summary>
        /// Registers three dependency properties, each with a change callback. SearchControl moves
        /// the mode selector, View reconnects the behavior, and SearchString only raises the
        /// probing flag.
        /// </summary>
        static GridControlSemanticSearchBehaviorSource() {
            DependencyPropertyRegistrator<GridControlSemanticSearchBehaviorSource> registrator = DependencyPropertyRegistrator<GridControlSemanticSearchBehaviorSource>.New();
            registrator.Register(nameof(SearchControl), out SearchControlProperty, (SearchControl)null, (source, oldValue, newValue) => source.OnSearchControlChanged(oldValue, newValue));
            registrator.Register(nameof(View), out ViewProperty, (DataViewBase)null, (source, oldValue, newValue) => source.OnViewChanged(oldValue, newValue));
            registrator.Register("SearchString", out SearchStringProperty, (string)null, (source) => source.OnSearchStringChanged());
        }

        void OnSearchControlChanged(SearchControl oldValue, SearchControl newValue) {
            RemoveModeSelector(oldValue);
            AddModeSelectorIntoSearchPanel(newValue);
        }
        /// <summary>
        /// Acts only when a SemanticSearchBehavior is attached to the grid; SingleOrDefault throws
        /// if more than one is attached. The old view is unhooked and the new one hooked, then a
        /// probing search reruns against the new view.
        /// </summary>
        void OnViewChanged(DataViewBase oldValue, DataViewBase newValue) {
            SemanticSearchBehavior behavior = Interaction.GetBehaviors(Component).OfType<SemanticSearchBehavior>().SingleOrDefault(); ;
            if(behavior != null) {
                if(oldValue != null) {
                    Disconnect(behavior, oldValue);
                }
                if(newValue != null) {
                    Connect(behavior, newValue);
                }
                DoSearch(true);
            }
        }
        /// <summary>
        /// A new search text invalidates the stored result sets, so filtering and ordering fall
        /// back to the grid's standard logic until DoSearch clears the flag.
        /// </summary>
        void OnSearchStringChanged() {
            this.isProbing = true;
        }
        ISemanticSearchService service;
        /// <summary>
        /// Items the service passes that the standard search filter does not; the hybrid sort uses
        /// these to separate semantic-only rows from standard matches.
        /// </summary>
        ICollection<object> semanticOnlyItems = new List<object>();
        /// <summary>
        /// Filled during the filter pass only when the search panel does not filter; the IsPassed
        /// unbound column reads it to mark rows for highlighting.
        /// </summary>
        readonly ICollection<object> passedItems = new List<object>();
        readonly ICollection<object> standardResults = new List<object>();
        ICollection<object> semanticResults = new List<object>();
        GridColumn sortingColumn;
        /// <summary>
        /// The GUID suffix makes the unbound column's field name distinct from any property on the
        /// bound items, and the name is shared by the column and the format condition.
        /// </summary>
        static readonly string isPassedColumnFieldName = string.Format("IsPassed{0}", Guid.NewGuid());
        GridColumn isPassedColumn;
        /// <summary>
        /// The zero-width band holds the helper columns when the grid is laid out in bands.
        /// </summary>
        readonly GridControlBand band = new() { Width = 0 };
        LoadingAdorner loadingAdorner;
        ButtonInfo modeSelector;
        /// <summary>
        /// Highlights a whole row whenever its IsPassed unbound value equals true.
        /// </summary>
        readonly FormatCondition formatCondition = new() { ValueRule = ConditionRule.Equal, Value1 = true, FieldName = isPassedColumnFieldName, ApplyToRow = true };
        bool isProbing;

        public GridControlSemanticSearchBehaviorSource(GridControl gridControl)
            : base(gridControl) {
        }
        public string SearchString {
            get { return (string)GetValue(SearchStringProperty); }
        }
        public void SetSemanticSearchService(ISemanticSearchService service) {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
        }
        /// <summary>
        /// With probe set, the grid is first refreshed while isProbing is true, so the custom
        /// filter handlers return early and only the built-in search panel filter applies. Clearing
        /// the flag afterwards lets the second refresh use the new result sets.
        /// </summary>
        public void DoSearch(bool probe) {
            if(probe) {
                this.isProbing = true;
                Component.RefreshData();
            }
            this.isProbing = false;
            // The caret position is captured before the refresh and restored after it, so typing
            // in the search box continues at the same place.
            int? previousSelectionStart = null;
            if(Component.View.SearchControl is not null && Component.View.SearchControl.EditorControl is not null)
                previousSelectionStart = Component.View.SearchControl.EditorControl.SelectionStart;
            IEnumerable items = Component.ItemsSource as IEnumerable;
            if(items == null)
                items = Enumerable.Empty<object>();
            List<object> itemsList = items.Cast<object>().ToList();
            standardResults.Clear();
            // Each list index is mapped to a row handle and tested with the view's filter
            // predicate; if the view returns no predicate, standardResults stays empty.
            Func<int, bool> filterFitPredicate = View.CreateFilterFitPredicate();
            for(int i = 0; i < itemsList.Count; i++) {
                int rowHandle = Component.GetRowHandleByListIndex(i);
                if(filterFitPredicate is not null && filterFitPredicate(rowHandle)) {
                    object row = Component.GetRow(rowHandle);
                    standardResults.Add(row);
                }
            }
            // SetSemanticSearchService must have been called first. Example: for items A, B and C
            // with standardResults {A} and semanticResults {A, C}, semanticOnlyItems becomes {C}.
            semanticResults = itemsList.Where(service.Pass).ToList();
            semanticOnlyItems = semanticResults.Except(standardResults).ToList();
            // Cleared before the refresh so the filter pass that follows refills it from the new
            // results only.
            passedItems.Clear();
            Component.RefreshData();
            // Focus returns to the search box, and the caret goes back to where it was with no
            // selection.
            if(Component.View.SearchControl is not null) {
                Component.View.SearchControl.Focus();
                if(Component.View.SearchControl.EditorControl is not null && previousSelectionStart.HasValue) {
                    Component.View.SearchControl.EditorControl.SelectionStart = previousSelectionStart.Value;
                    Component.View.SearchControl.EditorControl.SelectionLength = 0;
                }
            }
        }
        public void ShowProgressIndicator() {
            loadingAdorner = new LoadingAdorner(Component, true);
        }
        public void HideProgressIndicator() {
            loadingAdorner?.Dispose();
            loadingAdorner = null;
        }
        /// <summary>
        /// If the grid already has bands, the helper columns must sit inside a band. Otherwise they
        /// are added directly, and the Bands collection is watched so they can be moved into a band
        /// if bands appear later.
        /// </summary>
        public void Subscribe(AIBehavior behavior) {
            Component.CustomRowFilter += OnCustomRowFilter;
            Component.CustomColumnSort += OnCustomColumnSort;
            Component.CustomUnboundColumnData += OnCustomUnboundColumnData;
            if(Component.Bands.Any())
                AddBandWithColumns();
            else {
                Component.Bands.CollectionChanged += OnBandsChanged;
                AddColumns();
            }
            // Binding View to the grid's View makes OnViewChanged run now and whenever the view is
            // replaced; that callback performs Connect.
            BindingOperations.SetBinding(this, ViewProperty, new Binding(nameof(Component.View)) { Source = Component, Mode = BindingMode.OneWay });
            Component.Loaded += OnComponentLoaded;
            // Loaded does not fire again for an element that is already loaded, so the handler is
            // called directly to register for theme changes.
            if(Component.IsLoaded) {
                OnComponentLoaded(Component, new RoutedEventArgs(FrameworkElement.LoadedEvent, Component));
            }
            Component.Unloaded += OnComponentUnloaded;
        }
        /// <summary>
        /// Mirrors Subscribe. The Unloaded handler is invoked directly so the theme-change handler
        /// is removed even while the grid stays loaded.
        /// </summary>
        public void Unsubscribe(AIBehavior behavior) {
            Component.CustomRowFilter -= OnCustomRowFilter;
            Component.CustomColumnSort -= OnCustomColumnSort;
            Component.CustomUnboundColumnData -= OnCustomUnboundColumnData;
            if(Component.Bands.Any())
                RemoveBandWithColumns();
            else {
                Component.Bands.CollectionChanged -= OnBandsChanged;
                RemoveColumns();
            }
            Disconnect(behavior, Component.View);
            BindingOperations.ClearBinding(this, ViewProperty);
            Component.Loaded -= OnComponentLoaded;
            Component.Unloaded -= OnComponentUnloaded;
            OnComponentUnloaded(Component, new RoutedEventArgs(FrameworkElement.UnloadedEvent, Component));
        }

        SearchControl SearchControl {
            get { return (SearchControl)GetValue(SearchControlProperty); }
        }
        DataViewBase View {
            get { return (DataViewBase)GetValue(ViewProperty); }
        }

        /// <summary>
        /// BeginUpdate/EndUpdate batch both additions into a single column collection change.
        /// </summary>
        void AddColumns() {
            Component.Columns.BeginUpdate();
            Component.Columns.Add(sortingColumn = CreateSortingColumn());
            Component.Columns.Add(isPassedColumn = CreateIsPassedColumn());
            Component.Columns.EndUpdate();
        }
        void RemoveColumns() {
            Component.Columns.BeginUpdate();
            Component.Columns.Remove(sortingColumn);
            Component.Columns.Remove(isPassedColumn);
            Component.Columns.EndUpdate();
        }
        void AddBandWithColumns() {
            band.Columns.BeginUpdate();
            band.Columns.Add(sortingColumn = CreateSortingColumn());
            band.Columns.Add(isPassedColumn = CreateIsPassedColumn());
            band.Columns.EndUpdate();
            Component.Bands.Add(band);
        }
        void RemoveBandWithColumns() {
            band.Columns.BeginUpdate();
            band.Columns.Remove(sortingColumn);
            band.Columns.Remove(isPassedColumn);
            band.Columns.EndUpdate();
            Component.Bands.Remove(band);
        }
        /// <summary>
        /// Binds the behavior's SearchString to the view's search text and creates a new mode
        /// selector button whose DataContext is the behavior. If no search control is known yet,
        /// binding SearchControl to the view lets OnSearchControlChanged insert the button once the
        /// view creates one.
        /// </summary>
        void Connect(AIBehavior behavior, DataViewBase view) {
            BindingOperations.SetBinding(behavior, SemanticSearchBehavior.SearchStringProperty, new Binding("SearchControl.SearchText") { Source = view, Mode = BindingMode.OneWay });
            modeSelector = new SemanticSearchModeSelectorButtonInfo() { DataContext = behavior };
            if(!AddModeSelectorIntoSearchPanel(SearchControl)) {
                BindingOperations.SetBinding(this, SearchControlProperty, new Binding(nameof(view.SearchControl)) { Source = view, Mode = BindingMode.OneWay });
            }
            // Search-panel highlighting follows the behavior's SearchMode through
            // HighlightConverter.
            BindingOperations.SetBinding(view, DataViewBase.SearchPanelHighlightResultsProperty, new Binding(nameof(SemanticSearchBehavior.SearchMode)) { Source = behavior, Mode = BindingMode.OneWay, Converter = new HighlightConverter() });

            // The row highlight condition is attached to table and tree list views. A tree list
            // view also gets its own node filter and column sort events hooked, alongside the
            // grid-level handlers.
            if(view is TableView tableView) {
                tableView.FormatConditions.Add(formatCondition);
            }
            else if(view is TreeListView treeListView) {
                treeListView.FormatConditions.Add(formatCondition);
                treeListView.CustomNodeFilter += OnCustomNodeFilter;
                treeListView.CustomColumnSort += OnCustomColumnSort;
            }
            BindingOperations.SetBinding(this, SearchStringProperty, new Binding(nameof(SearchString)) { Source = view, Mode = BindingMode.OneWay });
            // While connected, every column header click is marked handled.
            view.ColumnHeaderClick += OnColumnHeaderClick;
        }
        /// <summary>
        /// Undoes Connect for the given view: it clears the bindings, removes the mode selector
        /// from the current search control, and unhooks the view-specific handlers.
        /// </summary>
        void Disconnect(AIBehavior behavior, DataViewBase view) {
            BindingOperations.ClearBinding(behavior, SemanticSearchBehavior.SearchStringProperty);
            BindingOperations.ClearBinding(this, SearchControlProperty);
            BindingOperations.ClearBinding(modeSelector, ButtonInfoBase.VisibilityProperty);
            RemoveModeSelector(SearchControl);
            BindingOperations.ClearBinding(behavior, SemanticSearchBehavior.SearchModeProperty);

            if(view is TableView tableView) {
                tableView.FormatConditions.Remove(formatCondition);
            }
            else if(view is TreeListView treeListView) {
                treeListView.FormatConditions.Remove(formatCondition);
                treeListView.CustomNodeFilter -= OnCustomNodeFilter;
                treeListView.CustomColumnSort -= OnCustomColumnSort;
            }
            BindingOperations.ClearBinding(this, SearchStringProperty);
            view.ColumnHeaderClick -= OnColumnHeaderClick;
        }
        void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            // preserveOrder never returns 0: it gives -1 when row 1 has the larger list source
            // index, otherwise 1.
            OnCustomColumnSort(e.Column, e.Row1, e.Row2, () => e.ListSourceRowIndex1 > e.ListSourceRowIndex2 ? -1 : 1, r => e.Result = r, () => e.Handled = true);
        }
        void OnCustomColumnSort(object sender, TreeListCustomColumnSortEventArgs e) {
            // Tree list nodes are compared by node Id instead of by list index.
            OnCustomColumnSort(e.Column, e.Node1.Content, e.Node2.Content, () => e.Node1.Id > e.Node2.Id ? -1 : 1, r => e.Result = r, () => e.Handled = true);
        }
        /// <summary>
        /// Only the hidden sorting column is handled. The early exits keep the source order while
        /// probing, with an empty search string, or when the search panel does not filter.
        /// </summary>
        void OnCustomColumnSort(ColumnBase column, object item1, object item2, Func<int> preserveOrder, Action<int> setResult, Action setHandled) {
            if(column != sortingColumn)
                return;
            if(isProbing) {
                setResult(preserveOrder());
                setHandled();
                return;
            }
            if(string.IsNullOrEmpty(SearchString)) {
                setResult(preserveOrder());
                setHandled();
                return;
            }
            if(!View.SearchPanelAllowFilter) {
                setResult(preserveOrder());
                setHandled();
                return;
            }
            // In semantic mode every pair is ordered by the service: 1 when IsAbove(item1, item2)
            // is true, otherwise -1.
            if(service.SearchMode == ControlSearchMode.Semantic) {
                setResult(service.IsAbove(item1, item2) ? 1 : -1);
                setHandled();
                return;
            }
            // In any other mode, these four checks cover every combination of membership and
            // exactly one matches. Two standard matches keep source order; a semantic-only item
            // against a standard match gives -1 or 1 by which side is semantic-only; two
            // semantic-only items are ordered by the service.
            if(!semanticOnlyItems.Contains(item1) && !semanticOnlyItems.Contains(item2)) {
                setResult(preserveOrder());
                setHandled();
            }
            if(semanticOnlyItems.Contains(item1) && !semanticOnlyItems.Contains(item2)) {
                setResult(-1);
                setHandled();
            }
            if(!semanticOnlyItems.Contains(item1) && semanticOnlyItems.Contains(item2)) {
                setResult(1);
                setHandled();
            }
            if(semanticOnlyItems.Contains(item1) && semanticOnlyItems.Contains(item2)) {
                setResult(service.IsAbove(item1, item2) ? 1 : -1);
                setHandled();
            }
        }
        void OnCustomRowFilter(object sender, RowFilterEventArgs e) {
            OnCustomFilter(e.Source.GetRow(e.ListSourceRowIndex), v => e.Visible = v, () => e.Handled = true);
        }
        void OnCustomNodeFilter(object sender, TreeListNodeFilterEventArgs e) {
            OnCustomFilter(e.Node.Content, v => e.Visible = v, () => e.Handled = true);
        }
        /// <summary>
        /// An empty search string or probing leaves the event unhandled, so the grid's own search
        /// filter decides visibility.
        /// </summary>
        void OnCustomFilter(object item, Action<bool> setVisible, Action setHandled) {
            if(string.IsNullOrEmpty(SearchString))
                return;
            if(isProbing) {
                return;
            }
            // Hybrid mode accepts an item found in either result set. When the panel filters,
            // visibility is set directly; otherwise rows stay visible, and passing items are
            // recorded for highlighting.
            if(service.SearchMode == ControlSearchMode.Hybrid) {
                bool pass = semanticResults.Contains(item) || standardResults.Contains(item);
                if(View.SearchPanelAllowFilter) {
                    setVisible(pass);
                    setHandled();
                }
                else if(pass)
                    passedItems.Add(item);
            }
            // Semantic mode accepts only items the service passed, with the same split between
            // hiding rows and recording them.
            if(service.SearchMode == ControlSearchMode.Semantic) {
                bool pass = semanticResults.Contains(item);
                if(View.SearchPanelAllowFilter) {
                    setVisible(pass);
                    setHandled();
                }
                else if(pass)
                    passedItems.Add(item);
            }
        }
        /// <summary>
        /// Supplies the IsPassed value. It is true only for items recorded during the filter pass,
        /// which drives the row format condition.
        /// </summary>
        void OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e) {
            if(e.Column == isPassedColumn && e.IsGetData) {
                object item = e.Source.GetRow(e.ListSourceRowIndex);
                e.Value = passedItems.Contains(item);
            }
        }
        /// <summary>
        /// Unsubscribes after the first change and defers the move through the dispatcher, so the
        /// column collections are not modified while the Bands collection is still raising its
        /// event.
        /// </summary>
        void OnBandsChanged(object sender, NotifyCollectionChangedEventArgs e) {
            Component.Bands.CollectionChanged -= OnBandsChanged;
            Component.Dispatcher.BeginInvoke(new Action(MoveColumnsIntoBand));
        }
        static void OnColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Skipped if the band was already added, so the columns are never added twice.
        /// </summary>
        void MoveColumnsIntoBand() {
            if(Component.Bands.Contains(band))
                return;
            RemoveColumns();
            AddBandWithColumns();
        }

        /// <summary>
        /// Returns false only for a null control. An unloaded control gets the button once it
        /// loads, since its editor part is looked up in the loaded visual tree.
        /// </summary>
        bool AddModeSelectorIntoSearchPanel(SearchControl searchControl) {
            if(searchControl is null) {
                return false;
            }
            if(searchControl.IsLoaded) {
                OnSearchControlLoaded(searchControl, new RoutedEventArgs());
            }
            else {
                searchControl.Loaded += OnSearchControlLoaded;
            }
            return true;
        }
        /// <summary>
        /// Detaches itself after the first run, so the button is added once per Loaded
        /// subscription.
        /// </summary>
        void OnSearchControlLoaded(object sender, RoutedEventArgs e) {
            SearchControl searchControl = (SearchControl)sender;
            AddModeSelector(searchControl);
            searchControl.Loaded -= OnSearchControlLoaded;
        }

        void AddModeSelector(SearchControl searchControl) {
            // The element named "editor" is cast to ComboBoxEdit; a different element type makes
            // the cast throw.
            ComboBoxEdit searchControlEditor = (ComboBoxEdit)LayoutHelper.FindElementByName(searchControl, "editor");
            searchControlEditor.Buttons.Add(modeSelector);
        }
        void RemoveModeSelector(SearchControl searchControl) {
            if(searchControl is null) {
                return;
            }
            ComboBoxEdit searchControlEditor = (ComboBoxEdit)LayoutHelper.FindElementByName(searchControl, "editor");
            searchControlEditor.Buttons.Remove(modeSelector);
        }

        /// <summary>
        /// The hidden column binds every row to the constant 0 and uses custom descending sort, so
        /// row order comes only from OnCustomColumnSort.
        /// </summary>
        GridColumn CreateSortingColumn() {
            return new GridColumn() {
                Header = "Sorting",
                Visible = false,
                SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom,
                SortOrder = DevExpress.Data.ColumnSortOrder.Descending,
                Binding = new Binding() { Source = 0, BindsDirectlyToSource = true }
            };
        }
        /// <summary>
        /// An unbound boolean column whose values come from OnCustomUnboundColumnData.
        /// </summary>
        GridColumn CreateIsPassedColumn() {
            return new GridColumn() {
                Header = "IsPassed",
                Visible = false,
                FieldName = isPassedColumnFieldName,
                UnboundDataType = typeof(bool)
            };
        }

        void OnComponentLoaded(object sender, RoutedEventArgs e) {
            CommonThemeHelper.AddThemeChangedHandler(Component, OnThemeChanged);
        }
        void OnComponentUnloaded(object sender, RoutedEventArgs e) {
            CommonThemeHelper.RemoveThemeChangedHandler(Component, OnThemeChanged);
        }
        /// <summary>
        /// Reloads the highlight format from the current theme's resources; if the lookup returns
        /// null, a plain yellow background is used.
        /// </summary>
        void OnThemeChanged(object sender, RoutedEventArgs e) {
            formatCondition.Format = (Xpf.Core.ConditionalFormatting.Format)Component.TryFindResource(new SemanticSearchThemeKeyExtension { ResourceKey = SemanticSearchThemeKeys.SearchHighlightReplacementFormat, ThemeName = CommonThemeHelper.GetThemeName(Component) });
            if(formatCondition.Format is null) {
                formatCondition.Format = new Xpf.Core.ConditionalFormatting.Format() {
                    Background = new SolidColorBrush(Colors.Yellow)
                };
            }
        }
    }
}
