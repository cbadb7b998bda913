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
    public partial class GridColumn : ColumnBase { }
    public partial class TreeListColumn : ColumnBase { }
    public partial class ColumnCollection : ObservableCollection<ColumnBase> {
        readonly DataControlBase owner;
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
