// Stand-in for DevExpress.XtraTreeList (not the real suite): a tree of nodes holding one value per
// column, built by AppendNode or from a DataSource with key and parent fields (a bound node's values are
// read from and written into its data row). The focused node is kept and FocusedNodeChanged raised when
// it changes. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    public partial class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }
    /// <summary>A column of the tree list: the field it shows, caption and format.</summary>
    public partial class TreeListColumn : Component
    {
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get; internal set; } = -1;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        /// <summary>
        /// BestFit does nothing in this stub, so Width keeps its value. DevExpress resizes the
        /// column to fit its header and cell content.
        /// </summary>
        public void BestFit() { }
    }
    public partial class TreeListColumnCollection : CollectionBase
    {
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { foreach (TreeListColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        public TreeListColumn ColumnByName(string name) { foreach (TreeListColumn c in List) if (c.Name == name) return c; return null; }
        public int Add(TreeListColumn column) { column.AbsoluteIndex = Count; return List.Add(column); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.VisibleIndex = Count - 1; return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(TreeListColumn column) { List.Remove(column); for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i; }
        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> myList = new List<TreeListNode>();
        internal TreeListNode Owner;
        internal TreeList Tree;
        public int Count { get { return myList.Count; } }
        /// <summary>Adds a node with these column values under the node that owns this collection.</summary>
        public TreeListNode Add(params object[] nodeData) { return (Tree ?? Owner.TreeList).AppendNode(nodeData, Owner); }
        public TreeListNode this[int index] { get { return myList[index]; } }
        public TreeListNode FirstNode { get { return myList.Count > 0 ? myList[0] : null; } }
        internal void Add(TreeListNode n) { myList.Add(n); }
        public void Remove(TreeListNode n) { myList.Remove(n); }
        public void Clear() { myList.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return myList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return myList.GetEnumerator(); }
    }
    /// <summary>A node: one value per column, its children and its parent.</summary>
    public partial class TreeListNode
    {
        internal readonly Dictionary<int, object> Values = new Dictionary<int, object>();
        internal TreeListNode(TreeList tree, int id, TreeListNode parent) { TreeList = tree; Id = id; ParentNode = parent; Nodes = new TreeListNodes { Owner = this, Tree = tree }; }
        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public object Tag { get; set; }
        bool myExpanded;
        /// <summary>Expanding or collapsing a node raises the tree's Before/After events; a Before handler may refuse it.</summary>
        public bool Expanded
        {
            get { return myExpanded; }
            set
            {
                if (myExpanded == value) return;
                if (value ? !TreeList.RaiseBeforeExpand(this) : !TreeList.RaiseBeforeCollapse(this)) return;
                myExpanded = value;
                if (value) TreeList.RaiseAfterExpand(this); else TreeList.RaiseAfterCollapse(this);
            }
        }
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState { get; set; }
        /// <summary>Checks (or unchecks) this node and every node under it.</summary>
        public void CheckAll() { Checked = true; foreach (var n in Nodes) n.CheckAll(); }
        public void UncheckAll() { Checked = false; foreach (var n in Nodes) n.UncheckAll(); }
        public bool Visible { get; set; } = true;
        public bool Selected { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
        int Index(object column)
        {
            if (column is TreeListColumn c) return TreeList.Columns.IndexOf(c);
            if (column is int i) return i;
            var byName = TreeList.Columns.ColumnByFieldName(Convert.ToString(column)) ?? TreeList.Columns.ColumnByName(Convert.ToString(column));
            return byName == null ? -1 : TreeList.Columns.IndexOf(byName);
        }
        public object GetValue(object column)
        {
            object v;
            int index = Index(column);
            if (index >= 0 && Values.TryGetValue(index, out v)) return v;
            if (index < 0 && myFieldValues.TryGetValue(Convert.ToString(column), out v)) return v;
            var row = TreeList.GetDataRecordByNode(this);
            string field = column is TreeListColumn c ? c.FieldName : column is int i && i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i].FieldName : Convert.ToString(column);
            return row == null ? null : DataListHelper.GetValue(row, field);
        }
        readonly Dictionary<string, object> myFieldValues = new Dictionary<string, object>();
        /// <summary>Writes the value into the node's data row when the row has the field (a bound node); else keeps it
        /// in the node, under the tree's column or the field's name.</summary>
        public void SetValue(object column, object value)
        {
            int index = Index(column);
            string field = index >= 0 ? TreeList.Columns[index].FieldName : Convert.ToString(column);
            var row = TreeList.GetDataRecordByNode(this);
            bool rowHasField = string.IsNullOrEmpty(field) ? false
                : row is System.Data.DataRowView drv ? drv.Row.Table.Columns.Contains(field)
                : row is System.Data.DataRow dr ? dr.Table.Columns.Contains(field)
                : row != null && TypeDescriptor.GetProperties(row).Find(field, true) != null;
            if (rowHasField) { DataListHelper.SetValue(row, field, value); Values.Remove(index); }
            else if (index >= 0) Values[index] = value;
            else myFieldValues[field] = value;
        }
        public string GetDisplayText(object column)
        {
            var v = GetValue(column);
            int i = Index(column);
            return i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i].Format.GetDisplayText(v) : Convert.ToString(v);
        }
        public void Expand() { Expanded = true; }
        /// <summary>Expands the node, and with expandChildren its whole branch.</summary>
        public void Expand(bool expandChildren) { if (expandChildren) ExpandAll(); else Expanded = true; }
        public void Collapse() { Expanded = false; }
        public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { Expanded = false; foreach (var n in Nodes) n.CollapseAll(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum FindMode { Default, Always, FindClick }
    public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch, Matches, ParentsMatch }
    public partial class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public partial class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public partial class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public partial class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; }
        public Point Point { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) { Column = column; Node = node; Value = value; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public partial class BeforeExpandEventArgs : NodeEventArgs { public BeforeExpandEventArgs(TreeListNode node) : base(node) { } public bool CanExpand { get; set; } = true; }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public partial class BeforeCollapseEventArgs : NodeEventArgs { public BeforeCollapseEventArgs(TreeListNode node) : base(node) { } public bool CanCollapse { get; set; } = true; }
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
    public partial class NodeClickEventArgs : NodeEventArgs { public NodeClickEventArgs(TreeListNode node, Point point) : base(node) { Point = point; } public Point Point { get; } }
    public delegate void NodeClickEventHandler(object sender, NodeClickEventArgs e);
    /// <summary>Raised for each node when a filter is applied; Handled keeps the node's own Visible.</summary>
    public partial class FilterNodeEventArgs : NodeEventArgs { public FilterNodeEventArgs(TreeListNode node) : base(node) { } public bool Handled { get; set; } }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public partial class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string CellText { get; set; }
        public object CellValue { get { return Node?.GetValue(Column); } }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public partial class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowSummaryFooter { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowCaption { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
    }
    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
    }
    public partial class TreeListOptionsPrint { public bool UsePrintStyles { get; set; } = true; public bool PrintTree { get; set; } = true; public bool PrintAllNodes { get; set; } public bool AutoWidth { get; set; } = true; }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum DragNodesMode { None, Single, Multiple }
    public enum DropNodesMode { Default, Standard, Advanced }
    public enum TreeListViewStyle { Default, TreeList, TreeView }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    /// <summary>A node about to be checked by a click on its check box (not raised: no check boxes are shown).</summary>
    public partial class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node) { PrevState = prevState; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    /// <summary>Dragging and dropping nodes (not raised: the tree takes no drag).</summary>
    public partial class BeforeDragNodeEventArgs : EventArgs { public List<TreeListNode> Nodes { get; } = new List<TreeListNode>(); public bool CanDrag { get; set; } = true; }
    public partial class BeforeDropNodeEventArgs : CancelEventArgs { public TreeListNode SourceNode { get; set; } public TreeListNode DestinationNode { get; set; } }
    public partial class GetStateImageEventArgs : NodeEventArgs { public GetStateImageEventArgs(TreeListNode node) : base(node) { NodeImageIndex = node.StateImageIndex; } public int NodeImageIndex { get; set; } }
    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListNode node, DevExpress.XtraTreeList.Columns.TreeListColumn column, object value, string text) { Node = node; Column = column; Value = value; DisplayText = text; }
        public TreeListNode Node { get; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    /// <summary>Where a point falls: nothing is drawn here, so on no node.</summary>
    public partial class TreeListHitInfo { public TreeListNode Node { get; internal set; } public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; internal set; } public bool InRowCell { get { return Node != null && Column != null; } } }
    public partial class TreeListOptionsDragAndDrop { public DragNodesMode DragNodesMode { get; set; } public bool AcceptOuterNodes { get; set; } public DropNodesMode DropNodesMode { get; set; } public bool ExpandNodeOnDrag { get; set; } }
    public partial class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
    }
    public partial class TreeListOptionsFilter { public FilterMode FilterMode { get; set; } public bool AllowFilterEditor { get; set; } = true; }
    public partial class TreeListOptionsFind { public int FindDelay { get; set; } = 1000; public bool ShowClearButton { get; set; } = true; public bool ShowCloseButton { get; set; } = true; public bool AlwaysVisible { get; set; } public bool AllowFindPanel { get; set; } = true; public FindMode FindMode { get; set; } public bool ExpandNodesOnIncrementalSearch { get; set; } public bool AllowIncrementalSearch { get; set; } }
    public partial class TreeListOptionsCustomization { public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; }
    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
    }

    /// <summary>A tree of rows with columns; a node is focused at a time.</summary>
    public partial class TreeList : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        readonly TreeListNodes myNodes;
        readonly Dictionary<TreeListNode, object> myRecords = new Dictionary<TreeListNode, object>();
        TreeListNode myFocused;
        object myDataSource;
        int myNextId;
        public TreeList()
        {
            myNodes = new TreeListNodes { Tree = this }; Size = new Size(300, 200);
            OptionsView = CreateOptionsView(); OptionsBehavior = CreateOptionsBehavior(); OptionsCustomization = CreateOptionsCustomization(); Appearance = CreateAppearance();
        }
        // a derived tree (the Gantt control) hands its own kinds of options and nodes through these factories
        protected virtual TreeListOptionsView CreateOptionsView() { return new TreeListOptionsView(); }
        protected virtual TreeListOptionsBehavior CreateOptionsBehavior() { return new TreeListOptionsBehavior(); }
        protected virtual TreeListOptionsCustomization CreateOptionsCustomization() { return new TreeListOptionsCustomization(); }
        protected virtual TreeListAppearanceCollection CreateAppearance() { return new TreeListAppearanceCollection(); }
        protected virtual TreeListNode CreateNode(int id, TreeListNode parent) { return new TreeListNode(this, id, parent); }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListNodes Nodes { get { return myNodes; } }
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsCustomization OptionsCustomization { get; }
        public TreeListAppearanceCollection Appearance { get; }
        public DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRuleCollection FormatRules { get; } = new DevExpress.XtraTreeList.StyleFormatConditions.TreeListFormatRuleCollection();
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string DataMember { get; set; } = "";
        public object MenuManager { get; set; }
        public string ActiveFilterString { get; set; } = "";
        public void ClearColumnsFilter() { ActiveFilterString = ""; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int TreeLevelWidth { get; set; } = 18;
        public string Caption { get; set; } = "";
        public HtmlTemplate NodeHtmlTemplate { get; } = new HtmlTemplate();
        public HtmlTemplate EmptyTreeHtmlTemplate { get; } = new HtmlTemplate();
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        /// <summary>Raised before another node is focused; CanFocus = false keeps the focus where it is.</summary>
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterExpand;
        internal void RaiseAfterExpand(TreeListNode node) { AfterExpand?.Invoke(this, new NodeEventArgs(node)); }
        internal void RaiseAfterCollapse(TreeListNode node) { AfterCollapse?.Invoke(this, new NodeEventArgs(node)); }
        internal bool RaiseBeforeExpand(TreeListNode node) { var e = new BeforeExpandEventArgs(node); BeforeExpand?.Invoke(this, e); return e.CanExpand; }
        internal bool RaiseBeforeCollapse(TreeListNode node) { var e = new BeforeCollapseEventArgs(node); BeforeCollapse?.Invoke(this, e); return e.CanCollapse; }
        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeClickEventHandler SelectImageClick;
        public event NodeClickEventHandler StateImageClick;
        public event FilterNodeEventHandler FilterNode;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event EventHandler DataSourceChanged;
        public event EventHandler ColumnFilterChanged;
        public DevExpress.XtraTreeList.Nodes.Operations.TreeListNodesIterator NodesIterator { get { return new DevExpress.XtraTreeList.Nodes.Operations.TreeListNodesIterator(); } }
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        /// <summary>
        /// Saving and restoring the layout do nothing in this stub. No file or stream is written or
        /// read, and restoring leaves the columns as they were. DevExpress stores the column layout
        /// and reapplies it.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        /// <summary>
        /// Nothing is shown here. DevExpress opens a ribbon print preview window for the tree.
        /// </summary>
        public void ShowRibbonPrintPreview() { }
        public void ShowCustomization() { }
        /// <summary>The column chooser is not drawn here (as ShowCustomization()).</summary>
        public void ShowCustomization(Point location) { }
        static Exception NoExport(string format) { return new NotSupportedException("Exporting to " + format + " is not available in this build."); }
        /// <summary>
        /// Every export overload throws NotSupportedException in this stub and writes no file.
        /// DevExpress writes the tree's content to the file in the named format.
        /// </summary>
        public void ExportToCsv(string path) { throw NoExport("CSV"); }
        public void ExportToHtml(string path) { throw NoExport("HTML"); }
        public void ExportToMht(string path) { throw NoExport("MHT"); }
        public void ExportToRtf(string path) { throw NoExport("RTF"); }
        public void ExportToText(string path) { throw NoExport("TXT"); }
        public void ExportToCsv(string path, DevExpress.XtraPrinting.CsvExportOptions options) { throw NoExport("CSV"); }
        public void ExportToText(string path, DevExpress.XtraPrinting.TextExportOptions options) { throw NoExport("TXT"); }
        public void ExportToHtml(string path, DevExpress.XtraPrinting.HtmlExportOptions options) { throw NoExport("HTML"); }
        public void ExportToMht(string path, DevExpress.XtraPrinting.MhtExportOptions options) { throw NoExport("MHT"); }
        public void ExportToPdf(string path, DevExpress.XtraPrinting.PdfExportOptions options) { throw NoExport("PDF"); }
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) { throw NoExport("XLSX"); }
        public event NodeEventHandler AfterCollapse;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>An edited value before it is kept (not raised: there is no in-place editor here).</summary>
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>Writes the node's cell (column object, field name or index) and raises CellValueChanged.</summary>
        public void SetRowCellValue(TreeListNode node, object column, object value)
        {
            if (node == null) return;
            node.SetValue(column, value);
            var c = column as TreeListColumn ?? (column is int i && i >= 0 && i < Columns.Count ? Columns[i] : Columns.ColumnByFieldName(Convert.ToString(column)));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, node, value));
        }

        /// <summary>Adds a node with these column values under the parent (a node, its Id, or null for the root).</summary>
        public TreeListNode AppendNode(object nodeData, object parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, object parentNode, object tag)
        {
            TreeListNode parent = parentNode as TreeListNode ?? (parentNode is int id && id >= 0 ? FindNodeByID(id) : null);
            var n = CreateNode(myNextId++, parent); n.Tag = tag;
            if (nodeData is object[] values) for (int i = 0; i < values.Length; i++) n.Values[i] = values[i];
            else if (nodeData is System.Data.DataRow row) for (int i = 0; i < Columns.Count; i++) n.Values[i] = row.Table.Columns.Contains(Columns[i].FieldName) ? row[Columns[i].FieldName] : null;
            (parent == null ? myNodes : parent.Nodes).Add(n);
            if (myFocused == null) FocusedNode = n;
            return n;
        }
        public TreeListNode FindNodeByID(int id) { foreach (var n in AllNodes()) if (n.Id == id) return n; return null; }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            foreach (var n in AllNodes()) { var v = n.GetValue(fieldName); if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return n; }
            return null;
        }
        public TreeListNode FindNodeByKeyID(object keyValue) { return FindNodeByFieldValue(KeyFieldName, keyValue); }
        public IEnumerable<TreeListNode> AllNodes() { var l = new List<TreeListNode>(); Collect(myNodes, l); return l; }
        void Collect(TreeListNodes nodes, List<TreeListNode> l) { foreach (var n in nodes) { l.Add(n); Collect(n.Nodes, l); } }
        public TreeListNode FocusedNode
        {
            get { return myFocused; }
            set
            {
                if (myFocused == value) return;
                if (BeforeFocusNode != null) { var a = new BeforeFocusNodeEventArgs(myFocused, value); BeforeFocusNode(this, a); if (!a.CanFocus) return; }
                var old = myFocused; myFocused = value; FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value)); }
        }
        public TreeListColumn FocusedColumn { get; set; }
        public object GetDataRecordByNode(TreeListNode node) { object r; return node != null && myRecords.TryGetValue(node, out r) ? r : null; }
        /// <summary>The rows of the DataSource become nodes: a row is under the row whose key is its parent field.</summary>
        public object DataSource
        {
            get { return myDataSource; }
            set
            {
                myDataSource = value; myNodes.Clear(); myRecords.Clear(); myNextId = 0;
                var old = myFocused; myFocused = null;
                var rows = DataListHelper.Rows(value, DataMember);
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) foreach (PropertyDescriptor pd in DataListHelper.Properties(value, DataMember)) if (pd.Name != KeyFieldName && pd.Name != ParentFieldName) Columns.AddVisible(pd.Name);
                var byKey = new Dictionary<string, TreeListNode>();
                var pending = new List<object>(); foreach (var r in rows) pending.Add(r);
                bool progress = true;
                while (pending.Count > 0 && progress)
                {
                    progress = false;
                    foreach (var r in pending.ToArray())
                    {
                        var parentKey = Convert.ToString(DataListHelper.GetValue(r, ParentFieldName));
                        TreeListNode parent = null;
                        if (!byKey.TryGetValue(parentKey ?? "", out parent) && byKey.Count > 0 && pending.Exists(p => Convert.ToString(DataListHelper.GetValue(p, KeyFieldName)) == parentKey)) continue;
                        var n = CreateNode(myNextId++, parent);
                        (parent == null ? myNodes : parent.Nodes).Add(n);
                        myRecords[n] = r;
                        byKey[Convert.ToString(DataListHelper.GetValue(r, KeyFieldName)) ?? ""] = n;
                        pending.Remove(r); progress = true;
                    }
                }
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
                myFocused = myNodes.FirstNode;
                if (old != myFocused) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, myFocused));
            }
        }
        public List<TreeListColumn> VisibleColumns { get { var l = new List<TreeListColumn>(); foreach (TreeListColumn c in Columns) if (c.Visible && c.VisibleIndex >= 0) l.Add(c); l.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex)); return l; } }
        public void ExpandToLevel(int level) { foreach (var n in AllNodes()) if (n.Level < level) n.Expanded = true; }
        public void CollapseToLevel(int level) { foreach (var n in AllNodes()) if (n.Level >= level) n.Expanded = false; }
        public void MakeNodeVisible(TreeListNode node) { for (var p = node?.ParentNode; p != null; p = p.ParentNode) p.Expanded = true; }
        public void UncheckAll() { foreach (var n in AllNodes()) n.Checked = false; }
        public void CheckAll() { foreach (var n in AllNodes()) n.Checked = true; }
        public List<TreeListNode> GetNodeList() { return new List<TreeListNode>(AllNodes()); }
        public void DeleteNodes(IEnumerable<TreeListNode> nodes) { foreach (var n in new List<TreeListNode>(nodes)) DeleteNode(n); }
        /// <summary>Nodes are not drawn here, so no node is at any point.</summary>
        public TreeListNode GetNodeAt(Point point) { return null; }
        public TreeListNode GetNodeAt(int x, int y) { return null; }
        /// <summary>
        /// The hit info returned here always has a null Node and Column, so InRowCell is always
        /// false. DevExpress reports the node and column under the point.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point) { return new TreeListHitInfo(); }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public TreeListViewStyle ViewStyle { get; set; }
        public event CheckNodeEventHandler BeforeCheckNode;
        public event EventHandler<BeforeDragNodeEventArgs> BeforeDragNode;
        public event EventHandler<BeforeDropNodeEventArgs> BeforeDropNode;
        public event EventHandler<GetStateImageEventArgs> GetStateImage;
        public event EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShowCustomizationForm;
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public void ClearNodes() { myNodes.Clear(); myRecords.Clear(); FocusedNode = null; }
        /// <summary>
        /// Only the node and its branch are removed from the parent's collection. Its record stays
        /// in the bound DataSource and in myRecords. In bound mode, DevExpress also deletes the
        /// corresponding data record.
        /// </summary>
        public void DeleteNode(TreeListNode node) { if (node == null) return; (node.ParentNode == null ? myNodes : node.ParentNode.Nodes).Remove(node); if (myFocused == node) FocusedNode = myNodes.FirstNode; }
        /// <summary>
        /// This stub ignores both arguments, so sibling order stays as the nodes were added.
        /// DevExpress moves the node to that index among its siblings.
        /// </summary>
        public void SetNodeIndex(TreeListNode node, int index) { }
        public void BeginUnboundLoad() { }
        public void EndUnboundLoad() { }
        /// <summary>
        /// This and the other Begin/End pairs are empty in this stub. Nothing is drawn, so there is
        /// no repaint to hold back, and changes such as a new DataSource take effect at once.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginDataUpdate() { }
        public void EndDataUpdate() { }
        public void ExpandAll() { foreach (var n in myNodes) n.ExpandAll(); }
        public void CollapseAll() { foreach (var n in myNodes) n.CollapseAll(); }
        /// <summary>
        /// Column widths are left unchanged here. DevExpress resizes every column to fit its
        /// content.
        /// </summary>
        public void BestFitColumns() { }
        public void RefreshDataSource() { DataSource = myDataSource; }
        /// <summary>
        /// A column is added for every property, key and parent fields included.
        /// OptionsBehavior.PopulateServiceColumns is ignored, whereas DevExpress leaves those
        /// service columns out while it is false.
        /// </summary>
        public void PopulateColumns() { Columns.Clear(); foreach (PropertyDescriptor pd in DataListHelper.Properties(myDataSource, DataMember)) Columns.AddVisible(pd.Name); }
        public void ForceInitialize() { }
        public void PostEditor() { }
        /// <summary>No in-place editor is shown here: nothing to open.</summary>
        public void ShowEditor() { }
        /// <summary>Nodes are not drawn here: nothing to repaint.</summary>
        public void RefreshNode(TreeListNode node) { }
        /// <summary>The node's place among the nodes shown (those whose parents are all expanded), or -1.</summary>
        public int GetVisibleIndexByNode(TreeListNode node)
        {
            int i = 0;
            foreach (var n in AllNodes())
            {
                bool shown = true;
                for (var p = n.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) { shown = false; break; }
                if (!shown || !n.Visible) continue;
                if (n == node) return i;
                i++;
            }
            return -1;
        }
        public void CloseEditor() { }
        /// <summary>
        /// Nothing is shown here. DevExpress opens a print preview of the tree.
        /// </summary>
        public void ShowPrintPreview() { }
        public void ExportToXlsx(string path) { throw NoExport("XLSX"); }
        public void ExportToPdf(string path) { throw NoExport("PDF"); }
        public List<TreeListNode> Selection { get { var l = new List<TreeListNode>(); foreach (var n in AllNodes()) if (n.Selected) l.Add(n); if (l.Count == 0 && myFocused != null) l.Add(myFocused); return l; } }
        public List<TreeListNode> GetAllCheckedNodes() { var l = new List<TreeListNode>(); foreach (var n in AllNodes()) if (n.Checked) l.Add(n); return l; }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public partial class TreeListFormatRule
    {
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; set; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn ColumnApplyTo { get; set; }
        public string Name { get; set; }
        public bool ApplyToRow { get; set; }
        public object Rule { get; set; }
        public bool Enabled { get; set; } = true;
    }
    /// <summary>The tree's format rules, also found by name.</summary>
    public partial class TreeListFormatRuleCollection : List<TreeListFormatRule>
    {
        /// <summary>The rule with this Name, or null when none has it.</summary>
        public TreeListFormatRule this[string name] { get { return Find(r => r.Name == name); } }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
}

namespace DevExpress.XtraTreeList.Menu
{
    /// <summary>The context menu of a node, handed to PopupMenuShowing.</summary>
    public partial class TreeListNodeMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public TreeListNodeMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Something done to each node a TreeListNodesIterator visits.</summary>
    public abstract partial class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
    }
    public partial class TreeListNodesIterator
    {
        /// <summary>Runs the operation on the nodes and, where it asks, on their children.</summary>
        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var n in nodes) { operation.Execute(n); if (operation.NeedsVisitChildren(n)) DoLocalOperation(operation, n.Nodes); }
        }
        public void DoOperation(TreeListOperation operation, TreeList treeList) { DoLocalOperation(operation, treeList.Nodes); }
    }
    /// <summary>A total of a column over the nodes visited (their children too when recursive).</summary>
    public partial class TreeListOperationCalcSummarySum : TreeListOperation
    {
        readonly DevExpress.XtraTreeList.Columns.TreeListColumn myColumn;
        readonly SummaryItemType myType;
        readonly bool myRecursive, myVisibleOnly;
        decimal mySum; int myCount; object myMin, myMax;
        public TreeListOperationCalcSummarySum(DevExpress.XtraTreeList.Columns.TreeListColumn column, SummaryItemType type, bool recursive, bool visibleOnly)
        { myColumn = column; myType = type; myRecursive = recursive; myVisibleOnly = visibleOnly; }
        public override bool NeedsVisitChildren(TreeListNode node) { return myRecursive; }
        public override void Execute(TreeListNode node)
        {
            if (myVisibleOnly && !node.Visible) return;
            var v = node.GetValue(myColumn);
            if (v == null || v is DBNull) return;
            myCount++;
            if (v is IComparable c) { if (myMin == null || c.CompareTo(myMin) < 0) myMin = v; if (myMax == null || c.CompareTo(myMax) > 0) myMax = v; }
            try { mySum += Convert.ToDecimal(v); } catch (FormatException) { } catch (InvalidCastException) { }
        }
        public object Result
        {
            get
            {
                switch (myType)
                {
                    case SummaryItemType.Count: return myCount;
                    case SummaryItemType.Average: return myCount == 0 ? 0m : mySum / myCount;
                    case SummaryItemType.Min: return myMin;
                    case SummaryItemType.Max: return myMax;
                    default: return mySum;
                }
            }
        }
    }
}
