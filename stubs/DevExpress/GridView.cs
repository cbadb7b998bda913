// Stand-in for DevExpress.XtraGrid.Views.Grid and the other grid views (not the real suite).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the DevExpress grid view along with its option classes, event argument types, hit
    /// information and popup menu items, mostly as plain properties. GridView keeps only behaviour
    /// that needs no drawing: it counts grouping columns by GroupIndex, reads preview text from
    /// PreviewFieldName and shows the wait cursor in place of the loading panel.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridBestFitMode { Default, Fast, Full }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum InHeaderSearchMode { Default, Disabled, TextFilter, TextSearch }
    public enum NewItemRowPosition { None, Top, Bottom }

    public partial class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowPreview { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool AllowCellMerge { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public GridBestFitMode BestFitMode { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }
    /// <summary>A footer cell about to be drawn (not raised here: nothing is drawn).</summary>
    public partial class FooterCellCustomDrawEventArgs : EventArgs
    {
        public FooterCellCustomDrawEventArgs(DevExpress.XtraGrid.Columns.GridColumn column) { Column = column; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public int RowHandle { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public bool Handled { get; set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public partial class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GroupDrawMode { Default, Standard, Office2003, Office }
    /// <summary>The view's filter: clearing it clears ActiveFilterString.</summary>
    public partial class ViewFilter { readonly ColumnView myView; internal ViewFilter(ColumnView view) { myView = view; } public void Clear() { myView.ActiveFilterString = ""; } }


    public partial class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowCellMerge { get; set; }
    }
    public partial class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInPrintExport { get; set; }
    }
    public partial class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public CustomizationFormSearchBoxVisibility CustomizationFormSearchBoxVisibility { get; set; }
    }
    public enum CustomizationFormSearchBoxVisibility { Default, Visible, Hidden }
    public partial class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public DetailMode DetailMode { get; set; }
    }
    public enum DetailMode { Default, Classic, Embedded }
    public partial class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }
    public partial class GridOptionsPrint : ViewPrintOptionsBase { }
    public enum BindingMode { Default, Direct, Cached }

    public partial class GridViewAppearances : ViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public partial class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        public Graphics Graphics { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public partial class IndicatorObjectInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo HitInfo { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; set; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo HitInfo { get; set; } = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
        public Point Point { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }
    public partial class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public partial class CalcRowHeightEventArgs : EventArgs { public int RowHandle { get; set; } public int RowHeight { get; set; } }
    public delegate void CalcRowHeightEventHandler(object sender, CalcRowHeightEventArgs e);
    public partial class MasterRowEmptyEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public bool IsEmpty { get; set; } }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public partial class MasterRowGetChildListEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public IList ChildList { get; set; } }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public partial class MasterRowGetRelationNameEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public string RelationName { get; set; } }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
    public partial class MasterRowGetRelationCountEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationCount { get; set; } }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public partial class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    /// <summary>The table view. Groups, drawing and printing are not kept.</summary>
    public partial class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() { return new GridOptionsBehavior(); }
        protected override ColumnViewOptionsSelection CreateOptionsSelection() { return new GridOptionsSelection(); }
        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        protected override ViewPrintOptionsBase CreateOptionsPrint() { return new GridOptionsPrint(); }
        public new GridOptionsPrint OptionsPrint { get { return (GridOptionsPrint)base.OptionsPrint; } }
        public DevExpress.XtraGrid.Views.Base.OptionsMenu OptionsMenu { get; } = new DevExpress.XtraGrid.Views.Base.OptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// PaintAppearance returns the same object as Appearance in this stub. DevExpress instead
        /// gives the appearances actually used for painting, with defaults and skin settings merged
        /// in.
        /// </summary>
        public GridViewAppearances PaintAppearance { get { return Appearance; } }
        /// <summary>
        /// BeginSelection and EndSelection do nothing here. In DevExpress they batch selection
        /// changes so that SelectionChanged fires once, at EndSelection.
        /// </summary>
        public void BeginSelection() { }
        public void EndSelection() { }
        /// <summary>Detail views are not kept (no master-detail), so there is none.</summary>
        public BaseView GetVisibleDetailView(int rowHandle) { return null; }
        public DevExpress.XtraGrid.GridGroupSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridGroupSummaryItemCollection();
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public string PreviewFieldName { get; set; } = "";
        /// <summary>The text of the row's preview band: its PreviewFieldName value.</summary>
        public string GetRowPreviewDisplayText(int rowHandle) { return string.IsNullOrEmpty(PreviewFieldName) ? "" : Convert.ToString(GetRowCellValue(rowHandle, PreviewFieldName)); }
        public event RowHeightEventHandler MeasurePreviewHeight;
        public int PreviewLineCount { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public int TopRowIndex { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; } = ScrollStyleFlags.LiveHorzScroll | ScrollStyleFlags.LiveVertScroll;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        int myGroupCount;
        /// <summary>How many columns group the rows: those with a GroupIndex, else the count set.</summary>
        public int GroupCount { get { int n = 0; foreach (GridColumn c in Columns) if (c.GroupIndex >= 0) n++; return n > 0 ? n : myGroupCount; } set { myGroupCount = value; } }

        /// <summary>
        /// None of these events is ever raised in this stub. DevExpress raises them while painting,
        /// editing or handling mouse input.
        /// </summary>
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler CustomColumnSort;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        /// <summary>Raised when a column's VisibleIndex changes.</summary>
        public event EventHandler ColumnPositionChanged;
        internal void OnColumnPositionChanged(GridColumn column) { ColumnPositionChanged?.Invoke(column, EventArgs.Empty); }
        /// <summary>The rows are read from the DataSource when asked: nothing is pending.</summary>
        public void CheckLoaded() { }
        /// <summary>The loading panel is not drawn: the grid shows the wait cursor while it is up.</summary>
        public void ShowLoadingPanel() { if (GridControl != null) GridControl.UseWaitCursor = true; }
        public void HideLoadingPanel() { if (GridControl != null) GridControl.UseWaitCursor = false; }
        public ViewFilter ActiveFilter { get { return new ViewFilter(this); } }
        public event EventHandler CustomRowFilter;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler HideCustomizationForm;
        public event EventHandler EndGrouping;

        /// <summary>
        /// Expanding and collapsing groups does nothing here. DevExpress opens or closes every
        /// group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        /// <summary>
        /// Group row values and group summary values are always null in this stub. DevExpress
        /// returns the value and summary shown in the given group row.
        /// </summary>
        public object GetGroupRowValue(int rowHandle) { return null; }
        public object GetGroupRowValue(int rowHandle, GridColumn column) { return null; }
        public object GetGroupSummaryValue(int rowHandle, DevExpress.XtraGrid.GridGroupSummaryItem item) { return null; }
        /// <summary>
        /// Summaries are never recalculated in this stub, unlike in DevExpress.
        /// </summary>
        public void UpdateSummary() { }
        public void UpdateTotalSummary() { }
        /// <summary>
        /// SelectCell selects the whole row in this stub. DevExpress, in cell multi-select mode,
        /// selects only the given cell.
        /// </summary>
        public void SelectCell(int rowHandle, GridColumn column) { SelectRow(rowHandle); }
        /// <summary>
        /// MakeRowVisible does not scroll here. DevExpress scrolls the view so the row comes into
        /// sight.
        /// </summary>
        public void MakeRowVisible(int rowHandle) { }
        public void MakeRowVisible(int rowHandle, bool invalidate) { }
        /// <summary>
        /// The edit form, the column customization form and column errors have no effect in this
        /// stub. DevExpress shows the form, or an error icon in the column header.
        /// </summary>
        public void ShowEditForm() { }
        public void ShowColumnsCustomization() { }
        public void ShowColumnsCustomization(Point location) { }
        public void DestroyCustomization() { }
        public void ColumnsCustomization() { }
        public void ColumnsCustomization(Point location) { }
        public void SetColumnError(GridColumn column, string errorText) { }
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType) { }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        /// <summary>
        /// The point is ignored here, so the hit is always a row cell at the focused row and
        /// column. DevExpress tests the point against the drawn layout and can report headers,
        /// indicators, empty space and other areas.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point point) { return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { RowHandle = FocusedRowHandle, Column = FocusedColumn, HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell }; }
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        public object GetViewInfo() { return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(this); }
    }

    public enum ScrollVisibility { Auto, Never, Always }

    public partial class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnButton, RowIndicator, GroupPanel, Footer, RowFooter, EmptyRow, ColumnFilterButton, ColumnEdge, RowDetail, RowPreview, RowGroupButton, FilterPanel }
    public partial class GridHitInfo
    {
        public int RowHandle { get; set; } = DevExpress.XtraGrid.Views.Base.ColumnView.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRow { get { return RowHandle >= 0; } }
        public bool InRowCell { get { return RowHandle >= 0 && Column != null; } }
    }
    /// <summary>Layout information for custom drawing; the stand-in draws nothing, so it is empty.</summary>
    public partial class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; }
        public Rectangle Bounds { get; set; }
        /// <summary>Header layout by column: empty, since nothing is drawn.</summary>
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public GridPainter Painter { get; } = new GridPainter();
    }
    public partial class GridColumnsInfo
    {
        readonly Dictionary<GridColumn, GridColumnInfoArgs> myInfo = new Dictionary<GridColumn, GridColumnInfoArgs>();
        public GridColumnInfoArgs this[GridColumn column] { get { GridColumnInfoArgs i; return column != null && myInfo.TryGetValue(column, out i) ? i : null; } }
        public int Count { get { return myInfo.Count; } }
    }
    public partial class GridColumnInfoArgs : DevExpress.Utils.Drawing.HeaderObjectInfoArgs
    {
        public GridColumn Column { get; set; }
        public DevExpress.Utils.Drawing.DrawElementInfoCollection InnerElements { get; } = new DevExpress.Utils.Drawing.DrawElementInfoCollection();
    }
    public partial class GridPainter { public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter(); }
    public partial class GridElementsPainter { public DevExpress.Utils.Drawing.HeaderObjectPainter Column { get; } = new DevExpress.Utils.Drawing.HeaderObjectPainter(); }
}

namespace DevExpress.XtraGrid.Menu
{
    public partial class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu() { }
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceHovered { get; } = new DevExpress.Utils.AppearanceObject();
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object ImageOptions { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }
    public partial class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool isChecked) { Caption = caption; Checked = isChecked; }
        public bool Checked { get; set; }
        /// <summary>
        /// Setting Checked never raises CheckedChanged in this stub, unlike DevExpress.
        /// </summary>
        public event EventHandler CheckedChanged;
    }
    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) { Caption = caption; }
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
    public partial class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(System.ComponentModel.IContainer container) { }
    }
}
