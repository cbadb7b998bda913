// Stand-in for DevExpress.XtraGrid (not the real suite). GridControl holds its DataSource; its views
// answer row and cell reads and writes from it, keep the focused row, the selection, the columns and
// their summaries, and raise their events when those change. The grid shows the main view's rows in a plain
// DataGridView (the view's visible columns, with their captions), where a row is selected and a cell edited as
// the view and column allow; a picture cell shows its picture; no skins or custom drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>The grid: a control that holds a DataSource and shows it through its MainView.</summary>
    public partial class GridControl : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        object myDataSource;
        string myDataMember = "";
        BaseView myMainView;
        readonly GridTable myTable;
        public GridControl() { Size = new Size(400, 200); myTable = new GridTable(this) { Dock = DockStyle.Fill }; Controls.Add(myTable); }
        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get { return myDataSource; }
            set
            {
                if (myDataSource is IBindingList oldList) oldList.ListChanged -= OnListChanged;
                myDataSource = value;
                if (myDataSource is IBindingList newList) newList.ListChanged += OnListChanged;
                (myMainView as ColumnView)?.OnDataSourceChanged();
                myTable.Reload();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { (myMainView as ColumnView)?.OnListChanged(e); }
        public string DataMember { get { return myDataMember; } set { myDataMember = value ?? ""; (myMainView as ColumnView)?.OnDataSourceChanged(); myTable.Reload(); } }
        public BaseView MainView
        {
            get { return myMainView; }
            set { myMainView = value; if (value != null) { value.SetGridControl(this); if (!ViewCollection.Contains(value)) ViewCollection.Add(value); (value as ColumnView)?.OnDataSourceChanged(); } myTable.Reload(); }
        }
        public BaseView DefaultView { get { return myMainView; } }
        /// <summary>
        /// Setting FocusedView is ignored in this stub, and reading it always gives the main view;
        /// in XtraGrid the property can be set, and it can name a detail view that holds focus.
        /// </summary>
        public BaseView FocusedView { get { return myMainView; } set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        /// <summary>
        /// Shows nothing in this stub, unlike XtraGrid, which opens a print preview with a ribbon.
        /// </summary>
        public void ShowRibbonPrintPreview() { }
        /// <summary>
        /// The level tree is only stored; GridTable never reads it, so only the main view's rows
        /// appear and no detail views open, unlike XtraGrid's master-detail display.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public object MenuManager { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object ToolTipController { get; set; }
        public void RefreshDataSource() { (myMainView as ColumnView)?.RefreshData(); myTable.Reload(); }
        /// <summary>
        /// Does nothing here; in XtraGrid it makes the grid finish initializing at once, so its
        /// views and columns are ready before the control is shown.
        /// </summary>
        public void ForceInitialize() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so each change reloads or repaints at
        /// once; in XtraGrid they hold off redrawing until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { myTable.Reload(); }
        /// <summary>Whether a cell of the grid is being edited.</summary>
        internal bool IsCellEditing { get { return myTable.IsCurrentCellInEditMode; } }
        internal void CloseCellEditor() { if (myTable.IsCurrentCellInEditMode) myTable.EndEdit(); }
        internal bool PostCellEditor() { return !myTable.IsCurrentCellInEditMode || myTable.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        internal void CancelCellEditor() { if (myTable.IsCurrentCellInEditMode) myTable.CancelEdit(); }
        internal void BeginCellEdit() { if (myTable.CurrentCell != null) myTable.BeginEdit(true); }
        internal IList Rows() { return DataListHelper.Rows(myDataSource, myDataMember); }
        internal PropertyDescriptorCollection ItemProperties() { return DataListHelper.Properties(myDataSource, myDataMember); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); myMainView?.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); myMainView?.RaiseDoubleClick(e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (myMainView != null && myMainView.IsEditing) OnEditorKeyDown(e); myMainView?.RaiseKeyDown(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); myMainView?.RaiseKeyPress(e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); myMainView?.RaiseMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); myMainView?.RaiseMouseUp(e); }
        /// <summary>
        /// ShowPrintPreview and Print do nothing in this stub, unlike XtraGrid, which previews and
        /// prints the grid.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
        public void ExportToXlsx(string path) { RequireView().ExportToXlsx(path); }
        public void ExportToXls(string path) { RequireView().ExportToXls(path); }
        public void ExportToPdf(string path) { RequireView().ExportToPdf(path); }
        public void ExportToCsv(string path) { RequireView().ExportToCsv(path); }
        public void ExportToHtml(string path) { RequireView().ExportToHtml(path); }
        public void ExportToText(string path) { RequireView().ExportToText(path); }
        BaseView RequireView() { if (myMainView == null) throw new InvalidOperationException("The grid has no view."); return myMainView; }

        /// <summary>The grid's face: a DataGridView in virtual mode over the main view. Its columns are the view's visible
        /// columns; each cell shows the view's display text (a check box for a yes/no field; the picture, scaled into the cell,
        /// for a cell that holds an Image or a cell of a picture editor's column). The current cell is the view's focused row
        /// and column, its selected rows the view's selection; an edit goes through the view's ShowingEditor and
        /// ValidatingEditor into SetRowCellValue. Mouse and key input reach the view as the grid's own.</summary>
        sealed class GridTable : DataGridView
        {
            readonly GridControl myOwner;
            ColumnView myView;
            string myShape;
            bool mySyncing, myPending;

            internal GridTable(GridControl owner)
            {
                myOwner = owner;
                VirtualMode = true;
                AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                BackgroundColor = SystemColors.Window;
                RowHeadersWidth = 24;
                DefaultCellStyle.DataSourceNullValue = null;
                CellValueNeeded += (s, e) => { var c = ColumnAt(e.ColumnIndex); if (c != null) e.Value = CellValue(e.RowIndex, e.ColumnIndex, c); };
                CellValuePushed += (s, e) => { var c = ColumnAt(e.ColumnIndex); if (c != null) myView.PushCellValue(e.RowIndex, c, e.Value, Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn); };
                CellBeginEdit += (s, e) => { var c = ColumnAt(e.ColumnIndex); e.Cancel = c == null || !myView.AllowCellEdit(c) || IsPicture(c) || myView.GetRowCellValue(e.RowIndex, c) is Image; };
                CellPainting += (s, e) => PaintPicture(e);
                EditingControlShowing += (s, e) => myView?.OnEditorShown();
                CellEndEdit += (s, e) => myView?.OnEditorHidden();
                CurrentCellChanged += (s, e) => FocusView();
                SelectionChanged += (s, e) => SelectInView();
                DataError += (s, e) => e.ThrowException = false;
                Click += (s, e) => myOwner.OnClick(e);
                DoubleClick += (s, e) => myOwner.OnDoubleClick(e);
                KeyDown += (s, e) => myOwner.OnKeyDown(e);
                KeyPress += (s, e) => myOwner.OnKeyPress(e);
                MouseDown += (s, e) => myOwner.OnMouseDown(e);
                MouseUp += (s, e) => myOwner.OnMouseUp(e);
            }

            GridColumn ColumnAt(int index) { return myView != null && index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null; }

            /// <summary>The visible columns as shown: field, caption and kind of each.</summary>
            static string Shape(ColumnView view)
            {
                if (view == null) return "";
                var b = new System.Text.StringBuilder();
                foreach (var c in view.VisibleColumns) b.Append(c.FieldName).Append('\u0001').Append(c.GetCaption()).Append('\u0001').Append(IsCheck(c)).Append('\u0002');
                return b.ToString();
            }
            static bool IsCheck(GridColumn c) { var t = c.ColumnType; return t == typeof(bool) || t == typeof(bool?); }
            static bool IsPicture(GridColumn c) { return c.ColumnEdit is RepositoryItemPictureEdit || typeof(Image).IsAssignableFrom(c.ColumnType); }

            /// <summary>What a cell shows: yes/no for a check box, no text for a picture (drawn by PaintPicture), else the display text.</summary>
            object CellValue(int row, int column, GridColumn c)
            {
                if (Columns[column] is DataGridViewCheckBoxColumn) return myView.GetRowCellValue(row, c) is true;
                return IsPicture(c) || myView.GetRowCellValue(row, c) is Image ? "" : myView.GetRowCellDisplayText(row, c);
            }

            /// <summary>The picture a cell shows: the Image it holds, or in a picture column the image file its bytes hold; else null.</summary>
            Image Picture(GridColumn c, object value)
            {
                if (value is Image image) return image;
                if (!IsPicture(c) || !(value is byte[] bytes) || bytes.Length == 0) return null;
                if (!myPictures.TryGetValue(bytes, out image))
                {
                    try { image = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { image = null; }
                    myPictures.Add(bytes, image);
                }
                return image;
            }
            readonly System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image> myPictures = new System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image>();

            /// <summary>A cell that holds a picture is drawn as that picture, scaled into the cell (its proportions kept, never enlarged).</summary>
            void PaintPicture(DataGridViewCellPaintingEventArgs e)
            {
                var c = ColumnAt(e.ColumnIndex);
                Image image = c == null || e.RowIndex < 0 || Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? null : Picture(c, myView.GetRowCellValue(e.RowIndex, c));
                if (image == null) return;
                using (var back = new SolidBrush((e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                    e.Graphics.FillRectangle(back, e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                Rectangle r = Rectangle.Inflate(e.CellBounds, -2, -2);
                float scale = Math.Min(1f, Math.Min((float)r.Width / Math.Max(1, image.Width), (float)r.Height / Math.Max(1, image.Height)));
                Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                e.Graphics.DrawImage(image, new Rectangle(r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height));
                e.Handled = true;
            }
            int ViewRowCount { get { return myView == null || Columns.Count == 0 ? 0 : myView.DataRowCount; } }

            /// <summary>Takes the main view's columns, rows, focus and selection.</summary>
            internal void Reload()
            {
                var view = myOwner.MainView as ColumnView;
                if (view != myView)
                {
                    if (myView != null) { myView.FocusedRowChanged -= OnViewFocusedRowChanged; myView.SelectionChanged -= OnViewSelectionChanged; myView.RowCountChanged -= OnViewRowCountChanged; }
                    myView = view;
                    if (view != null) { view.FocusedRowChanged += OnViewFocusedRowChanged; view.SelectionChanged += OnViewSelectionChanged; view.RowCountChanged += OnViewRowCountChanged; }
                }
                mySyncing = true;
                try
                {
                    string shape = Shape(view);
                    if (shape != myShape)
                    {
                        myShape = shape;
                        RowCount = 0;
                        Columns.Clear();
                        var gv = view as GridView;
                        AutoSizeColumnsMode = gv == null || gv.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                        RowHeadersVisible = gv == null || gv.OptionsView.ShowIndicator;
                        ColumnHeadersVisible = gv == null || gv.OptionsView.ShowColumnHeaders;
                        if (view != null)
                            foreach (var c in view.VisibleColumns)
                            {
                                // Only check-box and text-box cells are made, and a column's
                                // ColumnEdit is used only to spot picture columns; XtraGrid edits
                                // a cell with the column's repository item instead, such as a
                                // combo box or date editor.
                                DataGridViewColumn col = IsCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn { ValueType = typeof(string) };
                                col.HeaderText = c.GetCaption();
                                col.Name = c.Name;
                                col.Tag = c;
                                // A header click never sorts in this stub; in XtraGrid, clicking a
                                // column header sorts by that column by default.
                                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                                col.Width = Math.Max(c.Width, col.MinimumWidth);
                                Columns.Add(col);
                            }
                    }
                    MultiSelect = view != null && view.OptionsSelection.MultiSelect;
                    if (RowCount != ViewRowCount) RowCount = ViewRowCount;
                    ShowFocus();
                    ShowSelection();
                }
                finally { mySyncing = false; }
                Invalidate();
            }

            void OnViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) { if (!mySyncing) Later(); }
            void OnViewSelectionChanged(object sender, EventArgs e) { if (!mySyncing) { mySyncing = true; try { ShowSelection(); } finally { mySyncing = false; } } }
            void OnViewRowCountChanged(object sender, EventArgs e) { if (!mySyncing) Later(); }
            /// <summary>Reloads now, or once the current cell has settled when called from within its change.</summary>
            void Later()
            {
                if (!IsHandleCreated || !myInCellChange) { Reload(); return; }
                if (myPending) return;
                myPending = true;
                BeginInvoke((Action)(() => { myPending = false; if (!IsDisposed) Reload(); }));
            }
            bool myInCellChange;

            void ShowFocus()
            {
                int h = myView == null ? -1 : myView.FocusedRowHandle;
                if (h < 0 || h >= RowCount || Columns.Count == 0) return;
                int col = CurrentCell != null ? CurrentCell.ColumnIndex : 0;
                for (int i = 0; i < Columns.Count; i++) if (Columns[i].Tag == myView.FocusedColumn && myView.FocusedColumn != null) col = i;
                if (CurrentCell == null || CurrentCell.RowIndex != h || CurrentCell.ColumnIndex != col) CurrentCell = Rows[h].Cells[col];
            }
            void ShowSelection()
            {
                if (myView == null || !MultiSelect) return;
                for (int i = 0; i < RowCount; i++) { bool on = myView.IsRowSelected(i); if (Rows[i].Selected != on) Rows[i].Selected = on; }
            }

            /// <summary>The user moved the current cell: the view focuses its row and column (or keeps them, and the cell goes back).</summary>
            void FocusView()
            {
                if (mySyncing || myView == null || CurrentCell == null) return;
                myInCellChange = true;
                try
                {
                    myView.FocusedRowHandle = CurrentCell.RowIndex;
                    var c = ColumnAt(CurrentCell.ColumnIndex);
                    if (c != null) myView.FocusedColumn = c;
                    if (myView.FocusedRowHandle != CurrentCell.RowIndex) Later();
                }
                finally { myInCellChange = false; }
            }
            /// <summary>Rows the user marks with the mouse or keys (not those the table marks with its current cell) join the view's selection.</summary>
            void SelectInView()
            {
                if (mySyncing || myView == null || !MultiSelect || !myUserInput) return;
                mySyncing = true;
                try { for (int i = 0; i < RowCount; i++) { bool on = Rows[i].Selected; if (on != myView.IsRowSelected(i)) { if (on) myView.SelectRow(i); else myView.UnselectRow(i); } } }
                finally { mySyncing = false; }
            }

            bool myUserInput;
            protected override void OnMouseDown(MouseEventArgs e) { myUserInput = true; try { base.OnMouseDown(e); } finally { myUserInput = false; } }
            protected override void OnKeyDown(KeyEventArgs e) { myUserInput = true; try { base.OnKeyDown(e); } finally { myUserInput = false; } }
            protected override bool ProcessDialogKey(Keys keyData) { myUserInput = true; try { return base.ProcessDialogKey(keyData); } finally { myUserInput = false; } }

            /// <summary>Rows or columns changed behind the view's back (a table filled after binding, a column hidden): shown on the next paint.</summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                if (!mySyncing && !myPending && myView != null && (Shape(myView) != myShape || RowCount != ViewRowCount))
                {
                    myPending = true;
                    BeginInvoke((Action)(() => { myPending = false; if (!IsDisposed) Reload(); }));
                }
                base.OnPaint(e);
            }
        }
    }

    /// <summary>The grid's record navigator; kept as a plain control that is not shown.</summary>
    public partial class ControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public DevExpress.Utils.ToolTipIconType ToolTipIconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class ViewRepositoryCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!List.Contains(v)) List.Add(v); }
        public bool Contains(BaseView view) { return List.Contains(view); }
    }

    public partial class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>A summary over a column's values: Sum, Count, Min, Max or Average of the view's rows.</summary>
    public partial class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : this(summaryType, fieldName, displayFormat) { Tag = tag; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        public Views.Base.ColumnView View { get; internal set; }
        internal GridColumn OwnerColumn;
        object myCustomValue;
        /// <summary>Which rows the summary counts: all, the selected ones, or the selected ones when more than one is.</summary>
        public SummaryMode Mode { get; set; }
        /// <summary>The summary computed over the rows now in the view.</summary>
        public object SummaryValue
        {
            get
            {
                var view = View ?? OwnerColumn?.View;
                string fieldName = string.IsNullOrEmpty(FieldName) ? OwnerColumn?.FieldName : FieldName;
                if (view == null) return null;
                if (SummaryType == SummaryItemType.Custom) return myCustomValue;
                return view.ComputeSummary(SummaryType, fieldName, Mode);
            }
        }
        internal void SetCustomValue(object value) { myCustomValue = value; }
        public string GetDisplayText(object value, bool isFooter)
        {
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            string f = DisplayFormat.Contains("{") ? DisplayFormat : "{0:" + DisplayFormat + "}";
            return string.Format(CultureInfo.CurrentCulture, f, value);
        }
    }

    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat, tag) { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, SummaryMode mode, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { Mode = mode; }
    }

    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public partial class GridSummaryItemCollection : CollectionBase
    {
        internal ColumnView View;
        internal GridColumn Column;
        public GridSummaryItem this[int index] { get { return (GridSummaryItem)List[index]; } }
        public int Add(GridSummaryItem item) { item.View = View; item.OwnerColumn = Column; return List.Add(item); }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(i); return i; }
        public GridSummaryItem Add(SummaryItemType type, string fieldName) { return Add(type, fieldName, ""); }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) { var i = new GridGroupSummaryItem(type, fieldName, showInColumn, displayFormat); Add(i); return i; }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(GridSummaryItem item) { List.Remove(item); }
        internal void SetView(ColumnView view) { View = view; foreach (GridSummaryItem i in List) i.View = view; }
    }

    public partial class GridColumnSummaryItemCollection : GridSummaryItemCollection
    {
        public new GridColumnSummaryItem this[int index] { get { return (GridColumnSummaryItem)List[index]; } }
        public GridColumnSummaryItem Add(SummaryItemType type) { var i = new GridColumnSummaryItem(type, Column?.FieldName ?? "", ""); Add(i); return i; }
    }

    public partial class GridGroupSummaryItemCollection : GridSummaryItemCollection { }

    public partial class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public string Name { get; set; }
        public bool ApplyToRow { get; set; }
        public object Rule { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public partial class GridFormatRuleCollection : CollectionBase
    {
        public GridFormatRule this[int index] { get { return (GridFormatRule)List[index]; } }
        public int Add(GridFormatRule rule) { return List.Add(rule); }
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) List.Add(r); }
    }

    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridColumn Column { get; set; }
        public string Expression { get; set; }
        public bool ApplyToRow { get; set; }
        public object Value1 { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public DefaultBoolean AllowInHeaderSearch { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, Excel }
    public enum FixedStyle { None, Left, Right }

    /// <summary>A column of a view: the field it shows, its caption, editor, format and summaries.</summary>
    public partial class GridColumn : Component
    {
        bool myVisible = true;
        int myVisibleIndex = -1;
        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection { Column = this };
        }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public Type UnboundDataType { get; set; }
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public string FieldNameSortGroup { get; set; } = "";
        public bool ReadOnly { get { return OptionsColumn.ReadOnly; } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; }
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; } }
        public ColumnView View { get; internal set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public string FilterInfo { get; set; }
        public bool Visible
        {
            get { return myVisible; }
            set { myVisible = value; if (value && myVisibleIndex < 0) myVisibleIndex = View?.NextVisibleIndex() ?? 0; if (!value) myVisibleIndex = -1; }
        }
        public int VisibleIndex
        {
            get { return myVisible ? myVisibleIndex : -1; }
            set { bool moved = myVisibleIndex != value; myVisibleIndex = value; myVisible = value >= 0; if (moved) (View as DevExpress.XtraGrid.Views.Grid.GridView)?.OnColumnPositionChanged(this); }
        }
        public DevExpress.XtraGrid.ColumnFilterMode FilterMode { get; set; }
        public DevExpress.XtraGrid.ColumnGroupInterval GroupInterval { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public void UnGroup() { GroupIndex = -1; }
        /// <summary>
        /// Does nothing in this stub; in XtraGrid, BestFit resizes the column to fit its caption
        /// and cell contents.
        /// </summary>
        public void BestFit() { }
        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
        /// <summary>The width the column needs for its caption (no cells are measured).</summary>
        public int GetBestWidth() { return Math.Max(MinWidth, TextRenderer.MeasureText(GetCaption(), AppearanceHeader.Font).Width + 16); }
        /// <summary>The type of the field in the data source (or of the unbound column).</summary>
        public Type ColumnType
        {
            get
            {
                if (UnboundType != UnboundColumnType.Bound) return UnboundDataType ?? typeof(object);
                var pd = View?.GridControl == null ? null : DataListHelper.Properties(View.GridControl.DataSource, View.GridControl.DataMember).Find(FieldName, true);
                return pd?.PropertyType ?? typeof(object);
            }
        }
        public void ClearFilter() { FilterInfo = null; }
        public Image Image { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public HorzAlignment ImageAlignment { get; set; }
        public override string ToString() { return GetCaption(); }
    }

    public partial class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        internal ColumnView View;
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        /// <summary>The column with this field name, or else with this name; null when none.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in List) if (c.Name == name) return c; return null; }
        public int Add(GridColumn column) { column.View = View; column.Summary.SetView(View); if (column.Visible && column.VisibleIndex < 0) column.VisibleIndex = NextVisible(); return List.Add(column); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = CreateColumn(); c.FieldName = fieldName; c.Caption = fieldName; c.Name = "col" + fieldName; Add(c); return c; }
        protected virtual GridColumn CreateColumn() { return new GridColumn(); }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void Remove(GridColumn column) { List.Remove(column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        internal int NextVisible() { int n = 0; foreach (GridColumn c in List) if (c.VisibleIndex >= n) n = c.VisibleIndex + 1; return n; }
        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }

    public partial class GridColumnImageOptions : ImageCollectionImageOptions
    {
        public new StringAlignment Alignment { get; set; }
    }

    public partial class TileViewColumn : GridColumn { }
    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
}

namespace DevExpress.XtraGrid.Repository
{
    /// <summary>The views a grid owns (035 names this namespace in a using line; nothing else of it is called).</summary>
    public partial class ViewRepository
    {
        public ViewRepository(GridControl grid) { Views = grid.ViewCollection; }
        public ViewRepositoryCollection Views { get; }
    }
}
