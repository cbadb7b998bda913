// Stand-in (outside suite's WPF grid, not to be had here): the grid and tree list with their columns and views, as
// far as part 009 calls them. A grid keeps its items source, columns and view; it draws its rows as nothing. The view
// opens the unbound expression editor and the filter editor in a plain window and tells its subscribers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Xpf.Core.FilteringUI;
using DevExpress.Xpf.ExpressionEditor;

namespace DevExpress.Xpf.Grid {
    /// <summary>A column: its field, caption and type, and the grid's other columns.</summary>
    public partial class ColumnBase : FrameworkContentElement, IDataColumnInfo {
        public string FieldName { get; set; }
        public object Header { get; set; }
        public Type FieldType { get; set; }
        public string UnboundExpression { get; set; }
        internal DataControlBase Owner { get; set; }
        public string Caption => Header?.ToString() ?? FieldName;
        List<IDataColumnInfo> IDataColumnInfo.Columns => Owner?.Columns.Where(c => c != this).Cast<IDataColumnInfo>().ToList() ?? new List<IDataColumnInfo>();
    }
    public partial class GridColumn : ColumnBase {
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public System.Windows.Data.BindingBase Binding { get; set; }
        public Type UnboundDataType { get; set; }
    }
    public partial class TreeListColumn : ColumnBase { }
    public partial class ColumnCollection : ObservableCollection<ColumnBase> {
        readonly DataControlBase owner;
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so each column added raises CollectionChanged
        /// at once; in the real grid they hold back column updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal ColumnCollection(DataControlBase owner) { this.owner = owner; }
        protected override void InsertItem(int index, ColumnBase item) { item.Owner = owner; base.InsertItem(index, item); }
    }
    public partial class UnboundExpressionEditorEventArgs : EventArgs {
        public UnboundExpressionEditorEventArgs(ExpressionEditorControl editor, ColumnBase column) { ExpressionEditorControl = editor; Column = column; }
        public ExpressionEditorControl ExpressionEditorControl { get; }
        public ColumnBase Column { get; }
    }
    public partial class FilterEditorEventArgs : EventArgs {
        public FilterEditorEventArgs(FilterEditorControl filterControl) { FilterControl = filterControl; }
        public FilterEditorControl FilterControl { get; }
    }
    public abstract partial class DataViewBase : Control {
        public DataControlBase DataControl { get; internal set; }
        public event EventHandler<UnboundExpressionEditorEventArgs> UnboundExpressionEditorCreated;
        public event EventHandler<FilterEditorEventArgs> FilterEditorCreated;
        /// <summary>Edits the column's unbound expression in a window; OK keeps it.</summary>
        public void ShowUnboundExpressionEditor(ColumnBase column) {
            var editor = new ExpressionEditorControl { Expression = column.UnboundExpression };
            UnboundExpressionEditorCreated?.Invoke(this, new UnboundExpressionEditorEventArgs(editor, column));
            if(ShowDialog(editor, column.Caption)) column.UnboundExpression = editor.Expression;
        }
        /// <summary>Edits the grid's filter in a window; OK keeps it.</summary>
        public void ShowFilterEditor() {
            var filter = new FilterEditorControl { Expression = DataControl?.FilterString };
            foreach(ColumnBase c in DataControl?.Columns ?? (IEnumerable<ColumnBase>)new ColumnBase[0])
                ((FilteringUIContext)filter.Context).AllColumnInfos.Add(new DevExpress.Data.Controls.ExpressionEditor.ColumnInfo { Name = c.FieldName, Type = c.FieldType });
            FilterEditorCreated?.Invoke(this, new FilterEditorEventArgs(filter));
            if(ShowDialog(filter, "Filter") && DataControl != null) DataControl.FilterString = filter.Expression;
        }
        bool ShowDialog(FrameworkElement content, string title) {
            var ok = new Button { Content = "OK", IsDefault = true, Width = 80, HorizontalAlignment = HorizontalAlignment.Right };
            var panel = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            panel.Children.Add(content);
            var window = new Window { Title = title, Content = panel, Width = 520, Height = 360, Owner = Window.GetWindow(this), WindowStartupLocation = WindowStartupLocation.CenterOwner };
            ok.Click += (s, e) => window.DialogResult = true;
            return window.ShowDialog() == true;
        }
    }
    public partial class TableView : DataViewBase { }
    public partial class CardView : DataViewBase { }
    public partial class TreeListView : DataViewBase { }
    /// <summary>A data control: its items, columns, filter and view.</summary>
    public abstract partial class DataControlBase : Control {
        DataViewBase view;
        protected DataControlBase() { Columns = new ColumnCollection(this); }
        public ColumnCollection Columns { get; }
        public object ItemsSource { get; set; }
        public string FilterString { get; set; }
        public DataViewBase View { get => view; set { view = value; if(value != null) value.DataControl = this; } }
    }
    public partial class GridControl : DataControlBase { public GridControl() { View = new TableView(); } }
    public partial class TreeListControl : DataControlBase { public TreeListControl() { View = new TreeListView(); } }
}

namespace DevExpress.Xpf.Grid {
    using DevExpress.Xpf.Editors;
    /// <summary>A band of columns.</summary>
    public partial class GridControlBand : FrameworkContentElement {
        public GridControlBand() { Columns = new ColumnCollection(null); }
        public double Width { get; set; }
        public ColumnCollection Columns { get; }
    }
    public partial class RowFilterEventArgs : EventArgs {
        public RowFilterEventArgs(DataControlBase source, int listSourceRowIndex, bool visible) { Source = source; ListSourceRowIndex = listSourceRowIndex; Visible = visible; }
        public DataControlBase Source { get; }
        public int ListSourceRowIndex { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public partial class CustomColumnSortEventArgs : EventArgs {
        public ColumnBase Column { get; set; }
        public object Row1 { get; set; }
        public object Row2 { get; set; }
        public int ListSourceRowIndex1 { get; set; }
        public int ListSourceRowIndex2 { get; set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public partial class GridColumnDataEventArgs : EventArgs {
        public GridColumnDataEventArgs(DataControlBase source, ColumnBase column, int listSourceRowIndex, bool isGetData) { Source = source; Column = column; ListSourceRowIndex = listSourceRowIndex; IsGetData = isGetData; }
        public DataControlBase Source { get; }
        public ColumnBase Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }
    public partial class ColumnHeaderClickEventArgs : EventArgs { public ColumnBase Column { get; set; } public bool Handled { get; set; } }
    public enum SemanticSearchThemeKeys { SearchHighlightReplacementFormat }
    public partial class SemanticSearchThemeKeyExtension : DevExpress.Xpf.Core.ThemeKeyExtensionBase<SemanticSearchThemeKeys> { }
    public enum ConditionRule { None, Equal, NotEqual, Greater, Less, Between, Expression }
    /// <summary>A row format applied where the field's value meets the rule (kept; nothing is drawn here).</summary>
    public partial class FormatCondition {
        public ConditionRule ValueRule { get; set; }
        public object Value1 { get; set; }
        public string FieldName { get; set; }
        public bool ApplyToRow { get; set; }
        public DevExpress.Xpf.Core.ConditionalFormatting.Format Format { get; set; }
    }

    /// <summary>The grid's rows are its items source's items in order (row handle = list index); the filter, sort and
    /// unbound-data events let the subscribers decide.</summary>
    public abstract partial class DataControlBase {
        public ObservableCollection<GridControlBand> Bands { get; } = new ObservableCollection<GridControlBand>();
        public event EventHandler<RowFilterEventArgs> CustomRowFilter;
        /// <summary>
        /// Nothing in this stub raises CustomColumnSort or CustomUnboundColumnData, while the real
        /// grid raises them when it sorts a column with a custom sort mode and when it reads or
        /// writes the cells of an unbound column.
        /// </summary>
        public event EventHandler<CustomColumnSortEventArgs> CustomColumnSort;
        public event EventHandler<GridColumnDataEventArgs> CustomUnboundColumnData;
        System.Collections.IList Items => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        /// <summary>
        /// The row handle is the list index itself here; in the real grid a row handle follows the
        /// sorting, grouping and filtering, so the two differ once rows are reordered or hidden.
        /// </summary>
        public int GetRowHandleByListIndex(int listIndex) => listIndex;
        public object GetRow(int rowHandle) { var items = Items; return rowHandle >= 0 && rowHandle < items.Count ? items[rowHandle] : null; }
        /// <summary>The visible rows: each row that the filter subscribers let through.</summary>
        public IList<object> VisibleRows { get; private set; } = new List<object>();
        /// <summary>
        /// RefreshData here only runs CustomRowFilter over every item to rebuild VisibleRows; it
        /// applies neither FilterString nor any sort, both of which the real grid's refresh takes
        /// into account.
        /// </summary>
        public void RefreshData() {
            var items = Items; var visible = new List<object>();
            for(int i = 0; i < items.Count; i++) {
                var args = new RowFilterEventArgs(this, i, true);
                CustomRowFilter?.Invoke(this, args);
                if(args.Visible) visible.Add(items[i]);
            }
            VisibleRows = visible;
        }
    }
    public abstract partial class DataViewBase {
        public static readonly DependencyProperty SearchPanelHighlightResultsProperty = DependencyProperty.Register(nameof(SearchPanelHighlightResults), typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));
        public static readonly DependencyProperty SearchControlProperty = DependencyProperty.Register(nameof(SearchControl), typeof(SearchControl), typeof(DataViewBase));
        public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register(nameof(SearchString), typeof(string), typeof(DataViewBase));
        public bool SearchPanelHighlightResults { get => (bool)GetValue(SearchPanelHighlightResultsProperty); set => SetValue(SearchPanelHighlightResultsProperty, value); }
        public SearchControl SearchControl { get => (SearchControl)GetValue(SearchControlProperty); set => SetValue(SearchControlProperty, value); }
        public string SearchString { get => (string)GetValue(SearchStringProperty); set => SetValue(SearchStringProperty, value); }
        public bool SearchPanelAllowFilter { get; set; } = true;
        /// <summary>
        /// Nothing in this stub raises ColumnHeaderClick; the real view raises it when a column
        /// header is clicked.
        /// </summary>
        public event EventHandler<ColumnHeaderClickEventArgs> ColumnHeaderClick;
        /// <summary>Whether a row handle fits the search text (a row fits when one of its properties contains it).</summary>
        public Func<int, bool> CreateFilterFitPredicate() => rowHandle => {
            string text = SearchString;
            object row = DataControl?.GetRow(rowHandle);
            if(string.IsNullOrEmpty(text)) return true;
            if(row == null) return false;
            return row.GetType().GetProperties().Any(p => p.GetIndexParameters().Length == 0 && (p.GetValue(row)?.ToString() ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
        };
    }
    public partial class TableView { public ObservableCollection<FormatCondition> FormatConditions { get; } = new ObservableCollection<FormatCondition>(); }
    public partial class TreeListView {
        public ObservableCollection<FormatCondition> FormatConditions { get; } = new ObservableCollection<FormatCondition>();
        /// <summary>
        /// Nothing in this stub raises CustomNodeFilter or CustomColumnSort, unlike the real tree
        /// list view, which raises them while it filters nodes and sorts by a column.
        /// </summary>
        public event EventHandler<DevExpress.Xpf.Grid.TreeList.TreeListNodeFilterEventArgs> CustomNodeFilter;
        public event EventHandler<DevExpress.Xpf.Grid.TreeList.TreeListCustomColumnSortEventArgs> CustomColumnSort;
    }
}

namespace DevExpress.Xpf.Grid.TreeList {
    public partial class TreeListNode { public object Content { get; set; } public int Id { get; set; } }
    public partial class TreeListNodeFilterEventArgs : EventArgs { public TreeListNode Node { get; set; } public bool Visible { get; set; } public bool Handled { get; set; } }
    public partial class TreeListCustomColumnSortEventArgs : EventArgs {
        public DevExpress.Xpf.Grid.ColumnBase Column { get; set; }
        public TreeListNode Node1 { get; set; }
        public TreeListNode Node2 { get; set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.Xpf.Core.ConditionalFormatting {
    public partial class Format { public System.Windows.Media.Brush Background { get; set; } }
}

namespace DevExpress.Xpf.Editors {
    public partial class ButtonInfoBase : ContentControl { }
    public partial class ComboBoxEdit : ButtonEdit { }
    /// <summary>A grid's search panel: a ButtonEdit named "editor" whose text is the search text.</summary>
    public partial class SearchControl : Control {
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(SearchControl));
        readonly ComboBoxEdit editor = new ComboBoxEdit { Name = "editor" };
        public SearchControl() { editor.TextChanged += (s, e) => SearchText = editor.Text; AddVisualChild(editor); }
        public string SearchText { get => (string)GetValue(SearchTextProperty); set => SetValue(SearchTextProperty, value); }
        public TextBox EditorControl => editor;
        protected override int VisualChildrenCount => 1;
        protected override System.Windows.Media.Visual GetVisualChild(int index) => editor;
    }
}
