// Stand-in for DevExpress.XtraGrid.Views (not the real suite): the views answer row and cell reads
// and writes from the grid's DataSource, keep the focused row and the selection, and raise their
// events when those change. The grid's cells are edited in its DataGridView (Grid.cs); the views
// answer their editing flags from it.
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

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public partial class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value, object oldValue) : this(rowHandle, column, value) { OldValue = oldValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public object OldValue { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public object CellValue { get; set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public int ListSourceRowIndex { get; set; }
        public object Row { get; set; }
        public object Value { get; set; }
        public bool IsGetData { get; set; }
        public bool IsSetData { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public partial class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public partial class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public partial class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public partial class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public partial class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public partial class RowAllowEventArgs : RowEventArgs
    {
        public RowAllowEventArgs(int rowHandle) : base(rowHandle) { }
        public bool Allow { get; set; } = true;
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public partial class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception exception) { ErrorText = errorText; Exception = exception; }
        public string ErrorText { get; set; }
        public Exception Exception { get; }
        public bool DisplayError { get; set; } = true;
        public DevExpress.XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; }
    }
    public partial class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, Exception exception, int rowHandle, object row) : base(errorText, exception) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public partial class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) : base(errorText, exception) { Value = value; }
        public object Value { get; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public partial class ColumnViewOptionsBehavior
    {
        public bool FieldAutoHeight { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowSmoothScrolling { get; set; }
    }
    public partial class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public string CheckBoxSelectorField { get; set; }
        public bool AllowMarqueeSelection { get; set; }
        public DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode ItemSelectionMode { get; set; }
    }
    public partial class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public DevExpress.XtraGrid.Views.Grid.InHeaderSearchMode InHeaderSearchMode { get; set; }
    }
    public partial class ColumnViewOptionsView
    {
        public bool ShowViewCaption { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never, ActiveFilterString }
    public partial class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public DevExpress.XtraEditors.FindMode FindMode { get; set; }
        public int FindDelay { get; set; } = 1000;
        public string FindFilterColumns { get; set; } = "*";
        public DevExpress.Data.Filtering.FilterCondition Condition { get; set; }
        public bool SearchInPreview { get; set; }
        public DevExpress.XtraEditors.FindPanelBehavior Behavior { get; set; }
    }
    public partial class ViewPrintOptionsBase
    {
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintPreview { get; set; }
        public bool PrintSelectedRowsOnly { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
    }
    public partial class OptionsLayoutGrid
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public bool StoreFormatRules { get; set; }
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }
    public partial class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
    }
    public partial class OptionsMenu
    {
    }
    public partial class ColumnViewOptionsImageLoad { public bool AnimationType { get; set; } public bool AsyncLoad { get; set; } }

    /// <summary>Base of the views: belongs to a grid, keeps a caption and raises the grid's input events.</summary>
    public partial class BaseView : Component, ISupportInitialize
    {
        GridControl myGrid;
        public BaseView() { }
        public GridControl GridControl { get { return myGrid; } set { SetGridControl(value); } }
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>Cells are written straight into the rows (no in-place editor holds a pending value), so the row is saved.</summary>
        public bool UpdateCurrentRow() { return true; }
        /// <summary>A value its validation refused (not raised: there is no in-place editor here).</summary>
        public event InvalidValueExceptionEventHandler InvalidValueException;
        internal void SetGridControl(GridControl grid) { myGrid = grid; }
        public string Name { get; set; } = "";
        public string ViewCaption { get; set; } = "";
        public virtual int FocusedRowHandle { get; set; }
        public virtual int RowCount { get { return 0; } }
        public object Tag { get; set; }
        public virtual bool IsEditing { get { return false; } }
        /// <summary>Ends the edit of the grid's cell, writing its value.</summary>
        public void CloseEditor() { myGrid?.CloseCellEditor(); }
        /// <summary>The in-place editor open in a cell: none here (cells are edited through the data source).</summary>
        public object ActiveEditor { get { return null; } }
        /// <summary>Writes the value of the grid's cell being edited; false when it is refused.</summary>
        public bool PostEditor() { return myGrid?.PostCellEditor() ?? true; }
        /// <summary>The value typed into a cell, as ValidatingEditor leaves it; false when refused.</summary>
        internal bool ValidateEditorValue(ref object value)
        {
            if (ValidatingEditor == null) return true;
            var e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, e);
            value = e.Value;
            return e.Valid;
        }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        protected virtual ViewPrintOptionsBase CreateOptionsPrint() { return new ViewPrintOptionsBase(); }
        ViewPrintOptionsBase myOptionsPrint;
        public ViewPrintOptionsBase OptionsPrint { get { return myOptionsPrint ?? (myOptionsPrint = CreateOptionsPrint()); } }
        public object DetailHeight { get; set; }
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal virtual void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// BeginUpdate, EndUpdate, BeginDataUpdate, EndDataUpdate, BeginInit, EndInit, BeginSort,
        /// EndSort, LayoutChanged and Invalidate all have empty bodies in this stub. In DevExpress,
        /// these calls suspend and resume repainting or data processing, and LayoutChanged and
        /// Invalidate redraw the view. Here nothing is deferred or redrawn, so calls made between a
        /// Begin and an End take effect at once.
        /// </summary>
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public void BeginSort() { }
        public void EndSort() { }
        public void LayoutChanged() { }
        public void Invalidate() { }
        public void Focus() { myGrid?.Focus(); }
        /// <summary>
        /// ShowPrintPreview, ShowRibbonPrintPreview, Print and PrintDialog do nothing in this stub.
        /// In DevExpress, they open a print preview or a print dialog, or send the view to the
        /// printer.
        /// </summary>
        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        public void Print() { }
        public void PrintDialog() { }
        /// <summary>
        /// The layout save and restore overloads have empty bodies and ignore their path, stream
        /// and options. In DevExpress, they write or read the view's columns, sorting and other
        /// settings. Here no file or stream is touched, and a restore leaves the view unchanged.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void SaveLayoutToXml(string path, object options) { }
        public void RestoreLayoutFromXml(string path) { }
        public void RestoreLayoutFromXml(string path, object options) { }
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void SaveLayoutToStream(System.IO.Stream stream, object options) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream, object options) { }
        /// <summary>Formats with a document or picture layout (Excel, PDF, RTF, MHT, DOCX, image) are not written here.</summary>
        protected static Exception NoExport(string format) { return new NotSupportedException("Exporting to " + format + " is not available in this build."); }
        /// <summary>
        /// The XLSX, XLS, PDF, RTF, MHT and DOCX exports always throw NotSupportedException in this
        /// stub. In DevExpress, each of them writes the file.
        /// </summary>
        public void ExportToXlsx(string path) { throw NoExport("XLSX"); }
        public void ExportToXlsx(string path, object options) { throw NoExport("XLSX"); }
        public void ExportToXls(string path) { throw NoExport("XLS"); }
        public void ExportToXls(string path, object options) { throw NoExport("XLS"); }
        public void ExportToPdf(string path) { throw NoExport("PDF"); }
        public void ExportToPdf(string path, object options) { throw NoExport("PDF"); }
        public void ExportToRtf(string path) { throw NoExport("RTF"); }
        public void ExportToMht(string path) { throw NoExport("MHT"); }
        public void ExportToDocx(string path) { throw NoExport("DOCX"); }
        /// <summary>The text encoding CSV/TXT/HTML exports are written in (options given to an export set it).</summary>
        protected System.Text.Encoding ExportEncoding = System.Text.Encoding.UTF8;
        void WithEncoding(System.Text.Encoding encoding, Action export) { var old = ExportEncoding; ExportEncoding = encoding ?? old; try { export(); } finally { ExportEncoding = old; } }
        public void ExportToCsv(string path, DevExpress.XtraPrinting.CsvExportOptions options) { WithEncoding(options?.Encoding, () => ExportToCsv(path)); }
        public void ExportToText(string path, DevExpress.XtraPrinting.TextExportOptions options) { WithEncoding(options?.Encoding, () => ExportToText(path)); }
        public void ExportToHtml(string path, DevExpress.XtraPrinting.HtmlExportOptions options) { WithEncoding(options == null ? null : System.Text.Encoding.GetEncoding(options.CharacterSet), () => ExportToHtml(path)); }
        public void ExportToMht(string path, DevExpress.XtraPrinting.MhtExportOptions options) { throw NoExport("MHT"); }
        public virtual void ExportToCsv(string path) { throw NoExport("CSV"); }
        public virtual void ExportToHtml(string path) { throw NoExport("HTML"); }
        public virtual void ExportToText(string path) { throw NoExport("TXT"); }
        /// <summary>
        /// The options argument is ignored here. Csv, Html and Text targets go to the path-only
        /// overloads and use the current ExportEncoding, and every other target throws. In
        /// DevExpress, the options shape the written file, and the other formats are exported.
        /// </summary>
        public void Export(DevExpress.XtraPrinting.ExportTarget target, string path, DevExpress.XtraPrinting.ExportOptionsBase options)
        {
            switch (target)
            {
                case DevExpress.XtraPrinting.ExportTarget.Csv: ExportToCsv(path); break;
                case DevExpress.XtraPrinting.ExportTarget.Html: ExportToHtml(path); break;
                case DevExpress.XtraPrinting.ExportTarget.Text: ExportToText(path); break;
                default: throw NoExport(target.ToString());
            }
        }
        public object DataSource { get { return GridControl?.DataSource; } }
    }

    /// <summary>A view with columns over the grid's rows. Row handles are positions in the DataSource list.</summary>
    public partial class ColumnView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;
        int myFocusedRowHandle = InvalidRowHandle;
        GridColumn myFocusedColumn;
        readonly SortedSet<int> mySelected = new SortedSet<int>();
        string myFilter = "";

        public ColumnView()
        {
            Columns = CreateColumnCollection();
            Columns.View = this;
            FormatRules = new GridFormatRuleCollection();
        }
        public GridColumnCollection Columns { get; }
        protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(); }
        public GridFormatRuleCollection FormatRules { get; }
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        // one options object per view: a derived view hands its own kind through these factories
        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() { return new ColumnViewOptionsBehavior(); }
        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() { return new ColumnViewOptionsSelection(); }
        ColumnViewOptionsBehavior myOptionsBehavior;
        ColumnViewOptionsSelection myOptionsSelection;
        public ColumnViewOptionsBehavior OptionsBehavior { get { return myOptionsBehavior ?? (myOptionsBehavior = CreateOptionsBehavior()); } }
        public ColumnViewOptionsSelection OptionsSelection { get { return myOptionsSelection ?? (myOptionsSelection = CreateOptionsSelection()); } }
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public ColumnViewOptionsImageLoad OptionsImageLoad { get; } = new ColumnViewOptionsImageLoad();
        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
        {
            get { return string.IsNullOrEmpty(myFilter) ? null : DevExpress.Data.Filtering.CriteriaOperator.Parse(myFilter); }
            set { ActiveFilterString = value == null ? "" : value.ToString(); }
        }
        public string ActiveFilterString { get { return myFilter; } set { myFilter = value ?? ""; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        public string FindFilterText { get; private set; } = "";
        public object EditingValue { get; set; }
        public object Images { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CancelEventHandler ShowingEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event RowObjectEventHandler RowDeleted;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event ColumnEventHandler ColumnChanged;
        public event EventHandler RowCountChanged;
        /// <summary>Raised before the focus leaves a data row; Allow = false keeps it there.</summary>
        public event RowAllowEventHandler BeforeLeaveRow;

        IList Rows() { return GridControl?.Rows() ?? new object[0]; }
        PropertyDescriptorCollection ItemProperties() { return GridControl?.ItemProperties(); }

        internal void OnDataSourceChanged()
        {
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && GridControl?.DataSource != null) PopulateColumns();
            int count = DataRowCount;
            int prev = myFocusedRowHandle;
            mySelected.Clear();
            myFocusedRowHandle = count > 0 ? 0 : InvalidRowHandle;
            RaiseDataSourceChanged();
            if (prev != myFocusedRowHandle || count > 0) RaiseFocusedRowChanged(prev, myFocusedRowHandle);
        }
        internal void OnListChanged(ListChangedEventArgs e)
        {
            int count = DataRowCount;
            if (myFocusedRowHandle >= count || (myFocusedRowHandle < 0 && count > 0))
            {
                int prev = myFocusedRowHandle;
                myFocusedRowHandle = count > 0 ? count - 1 : InvalidRowHandle;
                if (e.ListChangedType == ListChangedType.ItemAdded) myFocusedRowHandle = Math.Min(e.NewIndex, count - 1);
                RaiseFocusedRowChanged(prev, myFocusedRowHandle);
            }
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        void RaiseFocusedRowChanged(int prev, int now)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(now, GetRow(now)));
        }

        public virtual void PopulateColumns()
        {
            Columns.Clear();
            var props = ItemProperties();
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name, VisibleIndex = i++ });
            }
        }
        public void PopulateColumns(object dataSource) { PopulateColumns(); }

        public int DataRowCount { get { return Rows().Count; } }
        public override int RowCount { get { return DataRowCount; } }
        /// <summary>The list the view reads its rows from (for a DataTable, its DataView).</summary>
        public ViewDataController DataController { get { return new ViewDataController(Rows()); } }
        /// <summary>
        /// A row handle is always the row's index in the list this stub reads, so GetRowHandle and
        /// GetDataSourceRowIndex only check the range and return the number unchanged. For example,
        /// index 3 of 5 gives handle 3. In DevExpress, handles are positions in the view and can
        /// differ from list indices once rows are sorted or grouped.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) { return IsValidRowHandle(dataSourceIndex) ? dataSourceIndex : InvalidRowHandle; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rowHandle : -1; }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < DataRowCount; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        public bool IsFilterRow(int rowHandle) { return rowHandle == AutoFilterRowHandle; }
        public bool IsEmpty { get { return DataRowCount == 0; } }

        public object GetRow(int rowHandle) { var rows = Rows(); return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null; }
        public System.Data.DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as System.Data.DataRowView)?.Row ?? GetRow(rowHandle) as System.Data.DataRow; }
        public object GetFocusedRow() { return GetRow(myFocusedRowHandle); }
        public System.Data.DataRow GetFocusedDataRow() { return GetDataRow(myFocusedRowHandle); }
        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(myFocusedRowHandle); }

        /// <summary>A field of a row: the column's FieldName read from the row object, or null for an invalid handle.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null) return null;
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null && col.UnboundType != UnboundColumnType.Bound && CustomUnboundColumnData != null)
            {
                var e = new CustomColumnDataEventArgs { Column = col, ListSourceRowIndex = rowHandle, Row = row, IsGetData = true };
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            return DataListHelper.GetValue(row, fieldName);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(myFocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(myFocusedRowHandle, column); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return GetRowCellValue(listSourceRowIndex, fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) { return GetRowCellValue(listSourceRowIndex, column); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName)); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            object v = GetRowCellValue(rowHandle, column);
            string s = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(v) : column.DisplayFormat.GetDisplayText(v);
            if (CustomColumnDisplayText != null) { var e = new CustomColumnDisplayTextEventArgs { Column = column, Value = v, DisplayText = s, ListSourceRowIndex = rowHandle }; CustomColumnDisplayText(this, e); s = e.DisplayText; }
            return s;
        }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(myFocusedRowHandle, fieldName); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(myFocusedRowHandle, column); }

        /// <summary>Writes a field of a row and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            var old = GetRowCellValue(rowHandle, column);
            if (column.UnboundType != UnboundColumnType.Bound && CustomUnboundColumnData != null)
                CustomUnboundColumnData(this, new CustomColumnDataEventArgs { Column = column, ListSourceRowIndex = rowHandle, Row = row, Value = value, IsSetData = true });
            else
                DataListHelper.SetValue(row, column.FieldName, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value, old));
        }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(myFocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(myFocusedRowHandle, column, value); }
        public void SetFocusedValue(object value) { SetRowCellValue(myFocusedRowHandle, myFocusedColumn, value); }

        /// <summary>The focused row; setting it to another valid handle raises FocusedRowChanged.</summary>
        public override int FocusedRowHandle
        {
            get { return myFocusedRowHandle; }
            set
            {
                int v = value;
                if (v >= 0 && v >= DataRowCount) v = DataRowCount - 1;
                if (v < 0 && v != NewItemRowHandle && v != AutoFilterRowHandle) v = DataRowCount > 0 && value >= 0 ? 0 : InvalidRowHandle;
                if (v == myFocusedRowHandle) return;
                int prev = myFocusedRowHandle;
                if (prev >= 0 && BeforeLeaveRow != null)
                {
                    var a = new RowAllowEventArgs(prev);
                    BeforeLeaveRow(this, a);
                    if (!a.Allow) return;
                }
                myFocusedRowHandle = v;
                if (!OptionsSelection.MultiSelect) { mySelected.Clear(); }
                RaiseFocusedRowChanged(prev, v);
            }
        }
        public GridColumn FocusedColumn
        {
            get { return myFocusedColumn; }
            set { if (myFocusedColumn == value) return; var prev = myFocusedColumn; myFocusedColumn = value; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value)); }
        }
        public void MoveLast() { FocusedRowHandle = DataRowCount - 1; }
        public void MoveNext() { if (myFocusedRowHandle < DataRowCount - 1) FocusedRowHandle = myFocusedRowHandle + 1; }
        public int LocateByValue(string fieldName, object value) { return LocateByValue(0, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < DataRowCount; i++)
            {
                var v = GetRowCellValue(i, column);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return i;
            }
            return InvalidRowHandle;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int i = Math.Max(0, startRowHandle); i < DataRowCount; i++) if (GetRowCellDisplayText(i, column) == text) return i;
            return InvalidRowHandle;
        }

        /// <summary>Selected rows: the marked handles, or the focused row when multi-select is off.</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return IsValidRowHandle(myFocusedRowHandle) ? new[] { myFocusedRowHandle } : new int[0];
            var l = new List<int>();
            foreach (var h in mySelected) if (IsValidRowHandle(h)) l.Add(h);
            return l.ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
        /// <summary>Raised before a row is selected or unselected; Cancel keeps the selection as it is.</summary>
        public event SelectionChangingEventHandler SelectionChanging;
        bool AllowSelectionChange(CollectionChangeAction action, int rowHandle)
        {
            if (SelectionChanging == null) return true;
            var a = new SelectionChangingEventArgs(action, rowHandle); SelectionChanging(this, a); return !a.Cancel;
        }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && !mySelected.Contains(rowHandle) && AllowSelectionChange(CollectionChangeAction.Add, rowHandle) && mySelected.Add(rowHandle)) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle)); }
        public void UnselectRow(int rowHandle) { if (mySelected.Contains(rowHandle) && AllowSelectionChange(CollectionChangeAction.Remove, rowHandle) && mySelected.Remove(rowHandle)) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle)); }
        public void SelectRange(int start, int end) { for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) mySelected.Add(i); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1)); }
        public void SelectAll() { SelectRange(0, DataRowCount - 1); }
        public void ClearSelection() { mySelected.Clear(); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1)); }
        public void InvertRowSelection(int rowHandle) { if (mySelected.Contains(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle); }

        public void RefreshData() { OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }
        /// <summary>
        /// RefreshRow has an empty body in this stub. In DevExpress, it rereads and redraws the
        /// given row.
        /// </summary>
        public void RefreshRow(int rowHandle) { }
        public void ShowEditor() { GridControl?.BeginCellEdit(); }
        public void HideEditor() { GridControl?.CancelCellEditor(); }
        public override bool IsEditing { get { return GridControl != null && GridControl.IsCellEditing; } }
        /// <summary>Whether a cell of the column may be edited now: the view and the column allow it and ShowingEditor does not cancel.</summary>
        internal bool AllowCellEdit(GridColumn column)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return false;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void OnEditorShown() { ShownEditor?.Invoke(this, EventArgs.Empty); }
        internal void OnEditorHidden() { HiddenEditor?.Invoke(this, EventArgs.Empty); }
        /// <summary>A value typed into a cell: text read as the field's type, passed through ValidatingEditor and written with SetRowCellValue.
        /// Text that is no value of the field's type is not written.</summary>
        internal void PushCellValue(int rowHandle, GridColumn column, object value, bool isCheck)
        {
            if (!isCheck)
            {
                string text = value as string ?? "";
                var t = column.ColumnType;
                t = Nullable.GetUnderlyingType(t) ?? t;
                if (t == typeof(string) || t == typeof(object)) value = text;
                else if (text.Trim().Length == 0) value = null;
                else try { value = Convert.ChangeType(text, t, CultureInfo.CurrentCulture); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return; }
            }
            if (!ValidateEditorValue(ref value)) return;
            SetRowCellValue(rowHandle, column, value);
        }
        public void ClearColumnsFilter() { myFilter = ""; foreach (GridColumn c in Columns) c.FilterInfo = null; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSorting() { SortInfo.Clear(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; }
        public void ClearFindFilter() { FindFilterText = ""; }
        /// <summary>
        /// ShowFindPanel does nothing here. In DevExpress, it shows the view's find panel.
        /// </summary>
        public void ShowFindPanel() { }
        /// <summary>
        /// BestFitColumns has an empty body, and the boolean overload ignores its argument. In
        /// DevExpress, these calls resize columns to fit their content.
        /// </summary>
        public void BestFitColumns() { }
        public void BestFitColumns(bool b) { }
        /// <summary>
        /// CopyToClipboard does nothing in this stub. In DevExpress, it copies the selected rows'
        /// cells to the clipboard.
        /// </summary>
        public void CopyToClipboard() { }
        /// <summary>
        /// ShowCustomization is empty here. In DevExpress, it opens the column customization form.
        /// </summary>
        public void ShowCustomization() { }
        public List<GridColumn> VisibleColumns { get { var l = new List<GridColumn>(); foreach (GridColumn c in Columns) if (c.Visible) l.Add(c); l.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex)); return l; } }
        internal int NextVisibleIndex() { return Columns.NextVisible(); }

        /// <summary>The visible columns' display texts, a line a row (CSV: quoted and separated by commas; text: tabs).</summary>
        string Delimited(string sep, bool quote)
        {
            var cols = VisibleColumns;
            Func<string, string> q = s => quote ? "\"" + (s ?? "").Replace("\"", "\"\"") + "\"" : (s ?? "");
            var sb = new System.Text.StringBuilder();
            sb.AppendLine(string.Join(sep, cols.ConvertAll(c => q(c.GetCaption()))));
            for (int r = 0; r < DataRowCount; r++) sb.AppendLine(string.Join(sep, cols.ConvertAll(c => q(GetRowCellDisplayText(r, c)))));
            return sb.ToString();
        }
        public override void ExportToCsv(string path) { System.IO.File.WriteAllText(path, Delimited(",", true), ExportEncoding); }
        public override void ExportToText(string path) { System.IO.File.WriteAllText(path, Delimited("\t", false), ExportEncoding); }
        public override void ExportToHtml(string path)
        {
            var cols = VisibleColumns;
            Func<string, string> h = System.Net.WebUtility.HtmlEncode;
            var sb = new System.Text.StringBuilder("<html><body><table><tr>");
            foreach (var c in cols) sb.Append("<th>").Append(h(c.GetCaption())).Append("</th>");
            sb.Append("</tr>");
            for (int r = 0; r < DataRowCount; r++) { sb.Append("<tr>"); foreach (var c in cols) sb.Append("<td>").Append(h(GetRowCellDisplayText(r, c))).Append("</td>"); sb.Append("</tr>"); }
            System.IO.File.WriteAllText(path, sb.Append("</table></body></html>").ToString(), ExportEncoding);
        }
        /// <summary>Adds a row to an IBindingList or DataView source and focuses it, raising InitNewRow.</summary>
        public void AddNewRow()
        {
            var list = Rows();
            object added = null;
            if (list is IBindingList bl && bl.AllowNew) added = bl.AddNew();
            else if (!list.IsFixedSize && !list.IsReadOnly) { var t = list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : null; if (t != null && t.GetConstructor(Type.EmptyTypes) != null) { added = Activator.CreateInstance(t); list.Add(added); } }
            if (added is IEditableObject eo) eo.EndEdit();
            if (added == null) return;
            int h = list.IndexOf(added);
            // In this stub, the new object has already been committed with EndEdit. InitNewRow
            // receives its list index, and focus moves to that index. In DevExpress, AddNewRow
            // focuses the new item row, InitNewRow receives NewItemRowHandle, and the row joins
            // the data only when it is posted.
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(h));
            FocusedRowHandle = h;
        }
        /// <summary>Removes a row from the source (DataRow.Delete for tables) and raises RowDeleted.</summary>
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is System.Data.DataRowView drv) drv.Delete(); else Rows().Remove(row);
            RowDeleted?.Invoke(this, new RowObjectEventArgs(rowHandle, row));
            if (!(GridControl?.DataSource is IBindingList)) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, rowHandle));
        }

        /// <summary>A total over the rows now in the view: Sum, Count, Min, Max or Average of a field.</summary>
        internal object ComputeSummary(SummaryItemType type, string field, SummaryMode mode = SummaryMode.AllRows)
        {
            var handles = new List<int>();
            var selected = GetSelectedRows();
            if (mode == SummaryMode.Selection || (mode == SummaryMode.Mixed && selected.Length > 1)) handles.AddRange(selected);
            else for (int h = 0; h < DataRowCount; h++) handles.Add(h);
            int n = handles.Count;
            if (type == SummaryItemType.Count) return n;
            if (type == SummaryItemType.None || type == SummaryItemType.Custom) return null;
            decimal sum = 0; int count = 0; object min = null, max = null;
            foreach (int i in handles)
            {
                var v = GetRowCellValue(i, field);
                if (v == null || v is DBNull) continue;
                if (type == SummaryItemType.Min || type == SummaryItemType.Max)
                {
                    var c = v as IComparable;
                    if (c == null) continue;
                    if (min == null || c.CompareTo(min) < 0) min = v;
                    if (max == null || c.CompareTo(max) > 0) max = v;
                    continue;
                }
                sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture); count++;
            }
            switch (type)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Average: return count == 0 ? (object)null : sum / count;
                case SummaryItemType.Min: return min;
                default: return max;
            }
        }
    }

    public partial class ViewDataController
    {
        internal ViewDataController(IList list) { ListSource = list; }
        public IList ListSource { get; }
        public int ListSourceRowCount { get { return ListSource == null ? 0 : ListSource.Count; } }
    }

    public partial class ViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }
}

namespace DevExpress.Utils
{
}

namespace DevExpress.XtraEditors
{
    public enum FindMode { Default, Always, FindClick }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Default, Contains, StartsWith, Like, Equals }
    /// <summary>A filter condition kept as its text.</summary>
    public partial class CriteriaOperator
    {
        readonly string myText;
        protected CriteriaOperator(string text) { myText = text ?? ""; }
        /// <summary>
        /// Parse only keeps the text, so malformed criteria are accepted, and ToString returns them
        /// unchanged. In DevExpress, Parse builds an operator tree and throws on text it cannot
        /// parse.
        /// </summary>
        public static CriteriaOperator Parse(string text) { return new CriteriaOperator(text); }
        /// <summary>The criteria with each ? outside quotes replaced, in order, by the parameter written as a literal
        /// ('text' with quotes doubled, numbers invariant, True/False, #yyyy-MM-dd HH:mm:ss#, NULL).</summary>
        public static CriteriaOperator Parse(string text, params object[] parameters)
        {
            var b = new System.Text.StringBuilder();
            bool quoted = false; int next = 0;
            foreach (char ch in text ?? "")
            {
                if (ch == '\'') quoted = !quoted;
                if (ch == '?' && !quoted)
                {
                    if (parameters == null || next >= parameters.Length) throw new ArgumentException("The criteria has more ? than parameters: " + text);
                    b.Append(Literal(parameters[next++]));
                }
                else b.Append(ch);
            }
            return new CriteriaOperator(b.ToString());
        }
        static string Literal(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            if (v is string s) return "'" + s.Replace("'", "''") + "'";
            if (v is bool f) return f ? "True" : "False";
            if (v is DateTime d) return "#" + d.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
            if (v is IFormattable n) return n.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            return "'" + v.ToString().Replace("'", "''") + "'";
        }
        public static string ToString(CriteriaOperator criteria) { return criteria?.ToString() ?? ""; }
        public override string ToString() { return myText; }
    }
    /// <summary>A comparison of a field with a value ([field] = 'value').</summary>
    public partial class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value) : base("[" + propertyName + "] = " + (value is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture))) { }
    }
}
