// Stand-in members (outside suite, not to be had here) that part 009's smart search calls: the themed window's
// ribbon item search (items-requested and item-filtering events, the AI search request), its search box and menu,
// the accordion control and the editors' localizer. They keep what is set and draw nothing; nothing here raises the
// window's search events, which the suite's ribbon search box would raise as the user types.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;

namespace DevExpress.Xpf.Core {
    /// <summary>A search of the window's items has begun: the text typed.</summary>
    public partial class RoutedItemsArgs : RoutedEventArgs {
        public RoutedItemsArgs(string searchString) { SearchString = searchString; }
        public string SearchString { get; }
    }
    /// <summary>One item passed the window's own filter.</summary>
    public partial class RoutedFilteringArgs : RoutedEventArgs {
        public RoutedFilteringArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    /// <summary>The search box whose results the AI search may fill.</summary>
    public partial class SearchControlReadyEventArgs : EventArgs {
        public SearchControlReadyEventArgs(object searchControl) { SearchControl = searchControl; }
        public object SearchControl { get; }
    }
    public partial class ThemedWindow : ISupportAiSmartSearch {
        public event EventHandler<RoutedItemsArgs> ItemsRequested;
        public event EventHandler<RoutedFilteringArgs> ItemFiltering;
        public event EventHandler<SearchControlReadyEventArgs> SmartSearchResultRequested;
    }
}

namespace DevExpress.Xpf.Core.Internal {
    /// <summary>A window whose item search can ask for AI results.</summary>
    public partial interface ISupportAiSmartSearch {
        event EventHandler<SearchControlReadyEventArgs> SmartSearchResultRequested;
    }
}

namespace DevExpress.Xpf.Bars {
    public partial class BarItem {
        public string BarItemName { get; set; }
        public string Description { get; set; }
    }
    /// <summary>The menu a search box shows its results in.</summary>
    public partial class MenuBarControl : Control {
        public PopupMenu Menu { get; } = new PopupMenu();
    }
}

namespace DevExpress.Xpf.Bars.Native {
    /// <summary>A search box that can show AI results: the token source of its running request and its results menu.</summary>
    public partial interface ISupportAiSmartSearchBarItemSearchControl {
        CancellationTokenSource GetCancellationTokenSource();
        MenuBarControl CreateMenuControl(List<BarItem> items);
    }
    /// <summary>The window's item search box: it holds what it shows (a results menu or the no-result placeholder).</summary>
    public partial class BarItemSearchControlAutoSuggestEdit : DevExpress.Xpf.Editors.AutoSuggestEdit, ISupportAiSmartSearchBarItemSearchControl {
        CancellationTokenSource cancellationSource;
        /// <summary>A new source for each request; the one before it is cancelled.</summary>
        public CancellationTokenSource GetCancellationTokenSource() {
            cancellationSource?.Cancel();
            return cancellationSource = new CancellationTokenSource();
        }
        public MenuBarControl CreateMenuControl(List<BarItem> items) {
            var menu = new MenuBarControl();
            foreach(BarItem item in items) menu.Menu.Items.Add(item);
            return menu;
        }
    }
    /// <summary>The search box's "nothing found" placeholder.</summary>
    public partial class BarItemSearchControlNoResult { }
    /// <summary>A group of found items under a header in the results menu.</summary>
    public partial class BarItemMenuHeader : BarItem {
        public CommonBarItemCollection Items { get; } = new CommonBarItemCollection();
    }
    public static partial class BarItemSearchControlHelper {
        /// <summary>Whether the text holds the value, ignoring case; false for a null or empty one.</summary>
        public static bool Contains(string text, string value) =>
            !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(value) && text.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
    }
}

namespace DevExpress.Xpf.Accordion {
    /// <summary>An accordion of items; it holds nothing the callers read and draws nothing.</summary>
    public partial class AccordionControl : Control { }
}

namespace DevExpress.Xpf.Editors {
    public enum EditorStringId { AISmartSearch_InvokingAI }
    /// <summary>The editors' captions.</summary>
    public partial class EditorLocalizer : DevExpress.Utils.Localization.XtraLocalizer<EditorStringId> {
        static readonly Dictionary<EditorStringId, string> strings = new Dictionary<EditorStringId, string> {
            { EditorStringId.AISmartSearch_InvokingAI, "Invoking AI..." },
        };
        public static EditorLocalizer Active { get; } = new EditorLocalizer();
        public override string GetLocalizedString(EditorStringId id) => strings.TryGetValue(id, out string value) ? value : id.ToString();
    }
}

// Smart paste: the grid's clipboard paste (the pasted values of one row written into the focused row or a new row of
// the items source), the grid's and layout control's menus and elements, and the editors whose values are pasted.
namespace DevExpress.Export {
    public enum PasteMode { ModifyRows, AddRowsBefore, AddRowsAfter, InsertRowsBefore }
    public enum RowPasteMode { ModifyRows }
}

namespace DevExpress.Data.Summary {
    public static partial class SummaryItemTypeHelper {
        static Type Plain(Type type) => type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
        public static bool IsDateOnly(Type type) => Plain(type)?.FullName == "System.DateOnly";
        public static bool IsTimeOnly(Type type) => Plain(type)?.FullName == "System.TimeOnly";
    }
}

namespace DevExpress.Data {
    /// <summary>The rows of a data control: row handle = list index of its items source.</summary>
    public partial class DataProviderBase {
        readonly DevExpress.Xpf.Grid.DataControlBase owner;
        public DataProviderBase(DevExpress.Xpf.Grid.DataControlBase owner) { this.owner = owner; }
        public object GetRowByListIndex(int listIndex) => owner?.GetRow(listIndex);
        public int GetRowHandleByListIndex(int listIndex) => listIndex;
    }
}

namespace DevExpress.Data.Utils {
    public partial class SafeClipboardWpf {
        public string GetText() => Clipboard.ContainsText() ? Clipboard.GetText() : null;
        public bool ContainsImage() => Clipboard.ContainsImage();
        public System.Windows.Media.Imaging.BitmapSource GetImage() => Clipboard.GetImage();
    }
}

namespace DevExpress.XtraExport.Helpers {
    /// <summary>The values of one pasted row, one cell a column.</summary>
    public partial interface IClipboardRow { object[] Cells { get; } }
    public partial class ClipboardRow : IClipboardRow {
        public ClipboardRow(object[] cells) { Cells = cells ?? new object[0]; }
        public object[] Cells { get; }
    }
    /// <summary>The row a paste writes into: its index in the items source.</summary>
    public partial interface IRowBase { int DataSourceRowIndex { get; } }
    public partial class PasteCell<TColumn> {
        public PasteCell(TColumn column, object value) { Column = column; Value = value; }
        public TColumn Column { get; }
        public object Value { get; }
    }
    /// <summary>The pasted values of one row, each paired with its column and converted to the column's type.</summary>
    public partial class PasteRow<TColumn> {
        public List<PasteCell<TColumn>> Cells { get; } = new List<PasteCell<TColumn>>();
    }
}

namespace DevExpress.Xpf.Editors.Native {
    /// <summary>Gives the editor that edits (or would edit) a value.</summary>
    public partial interface IGetBaseEdit { IBaseEdit GetBaseEdit(); }
}

namespace DevExpress.Xpf.Editors.Settings {
    /// <summary>A column's editor settings: the editor they create is a plain text editor.</summary>
    public partial class BaseEditSettings : DependencyObject, DevExpress.Xpf.Editors.Native.IGetBaseEdit {
        public virtual DevExpress.Xpf.Editors.IBaseEdit GetBaseEdit() => new DevExpress.Xpf.Editors.TextEdit();
    }
}

namespace DevExpress.Xpf.Editors {
    /// <summary>An editor of one value; it validates nothing of its own.</summary>
    public partial class BaseEdit : Control, IBaseEdit {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BaseEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get; set; }
        /// <summary>Validates the edit value: with no validation rules here, every value is kept.</summary>
        public bool DoValidate() => true;
    }
    public partial class DateEdit : BaseEdit { }
    public partial class CheckEdit : BaseEdit { }
    public partial class ToggleSwitchEdit : BaseEdit { }
    /// <summary>An editor that picks one of its items (Items, else ItemsSource), each item's value read from ValueMember.</summary>
    public partial interface ISelectorEdit : IBaseEdit {
        System.Collections.IList Items { get; }
        object ItemsSource { get; }
        string ValueMember { get; }
    }
    public partial class LookUpEditBase : BaseEdit, ISelectorEdit {
        public System.Collections.IList Items { get; } = new System.Collections.ArrayList();
        public object ItemsSource { get; set; }
        public string ValueMember { get; set; }
        public bool IsTokenMode { get; set; }
    }
    public partial class AutoSuggestEdit : BaseEdit {
        public object ItemsSource { get; set; }
        public string DisplayMember { get; set; }
    }
    /// <summary>The in-place editor of a grid cell; its settings give the editor.</summary>
    public partial class InplaceBaseEdit : BaseEdit {
        public DevExpress.Xpf.Editors.Settings.BaseEditSettings Settings { get; set; }
    }
}

namespace DevExpress.Xpf.Bars {
    /// <summary>A menu shown for an element: the popup it opens.</summary>
    public partial interface IPopupControl { object Popup { get; } }
    public partial class PopupMenu : IPopupControl { public object Popup => this; }
    /// <summary>Holds each element's DX context menu (an attached property).</summary>
    public static partial class BarManager {
        public static readonly DependencyProperty DXContextMenuProperty = DependencyProperty.RegisterAttached("DXContextMenu", typeof(IPopupControl), typeof(BarManager));
        public static IPopupControl GetDXContextMenu(UIElement element) => (IPopupControl)element.GetValue(DXContextMenuProperty);
        public static void SetDXContextMenu(UIElement element, IPopupControl value) => element.SetValue(DXContextMenuProperty, value);
    }
    public abstract partial class BarPopupBase {
        /// <summary>Shows the element's DX context menu: the stand-in draws no menu, so nothing opens.</summary>
        public static void ShowElementContextMenu(UIElement element) { }
    }
}

namespace DevExpress.Xpf.Grid.Printing {
    /// <summary>A column a paste writes: the column, its field and its type.</summary>
    public partial class ColumnWrapper {
        public ColumnWrapper(ColumnBase column, int visibleIndex) { Column = column; VisibleIndex = visibleIndex; }
        public ColumnBase Column { get; }
        public int VisibleIndex { get; }
        public string FieldName => Column.FieldName;
        public Type ColumnType => Column.FieldType;
    }
    /// <summary>The row a paste writes: its row handle and list index.</summary>
    public partial class RowBaseWrapper : DevExpress.XtraExport.Helpers.IRowBase {
        public RowBaseWrapper(int rowHandle, int dataSourceRowIndex) { RowHandle = rowHandle; DataSourceRowIndex = dataSourceRowIndex; }
        public int RowHandle { get; }
        public int DataSourceRowIndex { get; }
    }
}

namespace DevExpress.Xpf.Grid.TreeList {
    public partial class TreeListNode { public int RowHandle { get; set; } }
    public partial class TreeListNodeWrapper : DevExpress.Xpf.Grid.Printing.RowBaseWrapper {
        public TreeListNodeWrapper(TreeListNode node, int dataSourceRowIndex) : base(node.RowHandle, dataSourceRowIndex) { Node = node; }
        public TreeListNode Node { get; }
    }
}

namespace DevExpress.Xpf.Grid.Hierarchy {
    public partial class HierarchyPanel : Panel { }
}

namespace DevExpress.Xpf.Grid.Native {
    public partial interface IGetBaseEdit : DevExpress.Xpf.Editors.Native.IGetBaseEdit { }
    /// <summary>Pastes one row of values into a view's data: with the view's PasteMode AddRowsBefore into a new item
    /// added to the items source (a list), else into the focused row. Each value is converted to its column's type;
    /// one that does not convert is left out (null).</summary>
    public partial class ClipboardPasteHelper {
        readonly DataViewBase view;
        int updateLevel;
        public ClipboardPasteHelper(DataViewBase view) { this.view = view; }
        public DevExpress.XtraExport.Helpers.IClipboardRow OriginalValues { get; private set; }
        public bool IsUpdateLocked => updateLevel > 0;
        public void BeginUpdate(object state) => updateLevel++;
        public void EndUpdate() { if(updateLevel > 0) updateLevel--; }
        public void ResetOriginalValues(DevExpress.XtraExport.Helpers.IClipboardRow row) => OriginalValues = row;
        public DevExpress.XtraExport.Helpers.IRowBase TryGetPasteRow(DevExpress.XtraExport.Helpers.IClipboardRow row, DevExpress.Xpf.Grid.Printing.ColumnWrapper[] columns, int columnCount, int startIndex,
            ref DevExpress.XtraExport.Helpers.PasteRow<DevExpress.Xpf.Grid.Printing.ColumnWrapper> pasteRow) {
            DataControlBase control = view.DataControl;
            if(control == null || row == null) return null;
            int listIndex;
            if(((ITableView)view).PasteMode == DevExpress.Export.PasteMode.AddRowsBefore) {
                if(!(control.ItemsSource is System.Collections.IList list) || list.IsFixedSize || list.IsReadOnly) return null;
                Type itemType = list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : null;
                if(itemType == null || itemType.GetConstructor(Type.EmptyTypes) == null) return null;
                listIndex = list.Add(Activator.CreateInstance(itemType));
            }
            else {
                listIndex = view.FocusedRowHandle;
                if(control.GetRow(listIndex) == null) return null;
            }
            pasteRow = new DevExpress.XtraExport.Helpers.PasteRow<DevExpress.Xpf.Grid.Printing.ColumnWrapper>();
            for(int i = startIndex; i < Math.Min(columnCount, columns.Length) && i < row.Cells.Length; i++)
                pasteRow.Cells.Add(new DevExpress.XtraExport.Helpers.PasteCell<DevExpress.Xpf.Grid.Printing.ColumnWrapper>(columns[i], Convert(row.Cells[i], columns[i].ColumnType)));
            int rowHandle = control.GetRowHandleByListIndex(listIndex);
            if(view is TreeListView)
                return new DevExpress.Xpf.Grid.TreeList.TreeListNodeWrapper(new DevExpress.Xpf.Grid.TreeList.TreeListNode { Content = control.GetRow(rowHandle), RowHandle = rowHandle }, listIndex);
            return new DevExpress.Xpf.Grid.Printing.RowBaseWrapper(rowHandle, listIndex);
        }
        static object Convert(object value, Type type) {
            if(value == null || type == null) return value;
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if(plain.IsInstanceOfType(value)) return value;
            try {
                if(plain.IsEnum) return Enum.Parse(plain, value.ToString(), true);
                return System.Convert.ChangeType(value, plain, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch(Exception e) when(e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException) {
                return null;
            }
        }
        public void SetRowCellValue(DevExpress.Xpf.Grid.Printing.RowBaseWrapper row, DevExpress.Xpf.Grid.Printing.ColumnWrapper column, object value, DevExpress.Export.RowPasteMode mode)
            => view.DataControl?.SetCellValue(row.RowHandle, column.FieldName, value);
    }
}

namespace DevExpress.Xpf.Grid {
    using System.Collections.ObjectModel;
    using System.Linq;
    using DevExpress.Xpf.Grid.Native;
    public partial class ColumnBase {
        public bool Visible { get; set; } = true;
        public bool ReadOnly { get; set; }
        public int VisibleIndex { get; set; }
        public object HeaderCaption => Header ?? FieldName;
        /// <summary>The editor settings the column's cells use: a plain text editor's unless set.</summary>
        public DevExpress.Xpf.Editors.Settings.BaseEditSettings ActualEditSettings { get; set; } = new DevExpress.Xpf.Editors.Settings.BaseEditSettings();
    }
    public partial class ColumnCollection {
        public ColumnBase this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
    public enum GridViewNavigationStyle { None, Row, Cell }
    public enum GridMenuType { Column, TotalSummary, GroupPanel, RowCell, FixedTotalSummary, GroupSummary }
    public partial class GridMenuInfo { public DevExpress.Xpf.Bars.PopupMenu Menu { get; set; } }
    public partial class GridMenuEventArgs : RoutedEventArgs {
        public GridMenuType MenuType { get; set; }
        public GridMenuInfo MenuInfo { get; set; }
        public object TargetElement { get; set; }
    }
    /// <summary>A table or tree list view: how it pastes, and its row update and cell selection.</summary>
    public partial interface ITableView {
        DevExpress.Export.PasteMode PasteMode { get; }
        void UpdateRow();
        void SelectCell(int rowHandle, ColumnBase column);
    }
    public partial class DetailDescriptorBase { }
    public partial class DataControlDetailDescriptor : DetailDescriptorBase { public DataControlBase DataControl { get; set; } }
    public partial class PastingFromClipboardEventArgs : RoutedEventArgs {
        public PastingFromClipboardEventArgs(DataControlBase source, RoutedEvent routedEvent) : base(routedEvent, source) { }
    }
    /// <summary>The cell editor element of a realized row (the stand-in realizes none).</summary>
    public partial class LightweightCellEditor : FrameworkElement, IGetBaseEdit {
        public DevExpress.Xpf.Editors.IBaseEdit Edit { get; set; }
        public DevExpress.Xpf.Editors.IBaseEdit GetBaseEdit() => Edit;
    }
    public partial class RowNewItemControl : Control { }
    public partial class GroupFooterRowControl : Control { }
    public partial class GroupRowControl : Control { }
    public partial class GroupPanelControl : Control { }
    public partial class GridCard : Control { }
    public partial class GroupCardRowControl : Control { }

    public abstract partial class DataViewBase {
        public bool AllowEditing { get; set; } = true;
        public event EventHandler<GridMenuEventArgs> ShowGridMenu;
        public int FocusedRowHandle { get; set; }
        public GridViewNavigationStyle NavigationStyle { get; set; } = GridViewNavigationStyle.Cell;
        public DataViewBase FocusedView => this;
        public int TopRowIndex => 0;
        public ObservableCollection<DevExpress.Xpf.Bars.IBarItem> RowCellMenuCustomizations { get; } = new ObservableCollection<DevExpress.Xpf.Bars.IBarItem>();
        public DevExpress.Data.DataProviderBase DataProviderBase => new DevExpress.Data.DataProviderBase(DataControl);
        /// <summary>Commits the cell editor's value: the stand-in edits in no cell, so there is nothing to commit.</summary>
        public void CommitEditing() { }
        /// <summary>The cell's element: the stand-in realizes no rows, so none.</summary>
        public FrameworkElement GetCellElementByRowHandleAndColumn(int rowHandle, ColumnBase column) => null;
    }
    public abstract partial class DataControlBase {
        public const int NewItemRowHandle = -2147483647;
        public static readonly RoutedEvent PastingFromClipboardEvent = EventManager.RegisterRoutedEvent("PastingFromClipboard", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DataControlBase));
        public DataViewBase DataView => View;
        public object SelectedItem { get; set; }
        public object CurrentItem { get; set; }
        public ColumnBase CurrentColumn { get; set; }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public ColumnCollection ColumnsCore => Columns;
        public DetailDescriptorBase OwnerDetailDescriptor { get; set; }
        public int VisibleRowCount => Items.Count;
        public int GetRowHandleByVisibleIndexCore(int visibleIndex) => visibleIndex;
        public int GetListIndexByRowHandle(int rowHandle) => rowHandle;
        /// <summary>The row handles of the selected items (of the selected item when none is listed).</summary>
        public int[] GetSelectedRowHandles() {
            var items = Items;
            IEnumerable<object> selected = SelectedItems.Count > 0 ? SelectedItems : SelectedItem != null ? new[] { SelectedItem } : new object[0];
            return selected.Select(s => items.IndexOf(s)).Where(i => i >= 0).ToArray();
        }
        /// <summary>Writes the value into the row's property of that field name.</summary>
        public void SetCellValue(int rowHandle, string fieldName, object value) {
            object row = GetRow(rowHandle);
            System.Reflection.PropertyInfo property = row?.GetType().GetProperty(fieldName);
            if(property != null && property.CanWrite) property.SetValue(row, value);
        }
    }
    public partial class TableView : ITableView {
        ClipboardPasteHelper clipboardPasteHelper;
        public event EventHandler RowUpdated;
        public DevExpress.Export.PasteMode PasteMode { get; set; }
        public ClipboardPasteHelper ClipboardPasteHelper => clipboardPasteHelper ?? (clipboardPasteHelper = new ClipboardPasteHelper(this));
        /// <summary>Ends the row's edit: it tells RowUpdated.</summary>
        public void UpdateRow() => RowUpdated?.Invoke(this, EventArgs.Empty);
        public void SelectCell(int rowHandle, ColumnBase column) {
            FocusedRowHandle = rowHandle;
            if(DataControl != null) DataControl.CurrentColumn = column;
        }
        public FrameworkElement GetRowElementByRowHandle(int rowHandle) => null;
    }
    public partial class TreeListView : ITableView {
        ClipboardPasteHelper clipboardPasteHelper;
        public event EventHandler NodeUpdated;
        public DevExpress.Export.PasteMode PasteMode { get; set; }
        public ClipboardPasteHelper ClipboardPasteHelper => clipboardPasteHelper ?? (clipboardPasteHelper = new ClipboardPasteHelper(this));
        public void UpdateRow() => NodeUpdated?.Invoke(this, EventArgs.Empty);
        public void SelectCell(int rowHandle, ColumnBase column) {
            FocusedRowHandle = rowHandle;
            if(DataControl != null) DataControl.CurrentColumn = column;
        }
        /// <summary>The node of a row (the row's handle is its list index).</summary>
        public DevExpress.Xpf.Grid.TreeList.TreeListNode GetNodeByContent(object content) {
            int handle = -1;
            for(int i = 0; DataControl?.GetRow(i) != null; i++) if(Equals(DataControl.GetRow(i), content)) { handle = i; break; }
            return new DevExpress.Xpf.Grid.TreeList.TreeListNode { Content = content, RowHandle = handle };
        }
    }
    public partial class CardView { public event EventHandler RowUpdated; }
}

namespace DevExpress.Xpf.LayoutControl {
    public enum LayoutGroupView { Group, GroupBox, Tabs }
    /// <summary>A group of layout items (tabs show their selected child).</summary>
    public partial class LayoutGroup : StackPanel {
        public LayoutGroupView View { get; set; }
        public FrameworkElement SelectedTabChild { get; set; }
    }
    public partial class DataLayoutItem : LayoutItem { public bool IsReadOnly { get; set; } }
    public partial class SmartPasteEditValueChangingEventArgs : EventArgs {
        public SmartPasteEditValueChangingEventArgs(DevExpress.Xpf.Editors.BaseEdit editor, object newValue, bool cancel) { Editor = editor; NewValue = newValue; Cancel = cancel; }
        public DevExpress.Xpf.Editors.BaseEdit Editor { get; }
        public object NewValue { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
    }
    public partial class LayoutControl {
        bool isCustomization;
        public event EventHandler IsCustomizationChanged;
        public event EventHandler<SmartPasteEditValueChangingEventArgs> SmartPasteEditValueChanging;
        public bool IsCustomization {
            get => isCustomization;
            set { if(isCustomization == value) return; isCustomization = value; IsCustomizationChanged?.Invoke(this, EventArgs.Empty); }
        }
        /// <summary>Lets subscribers change, cancel or handle a pasted value before it is written.</summary>
        public SmartPasteEditValueChangingEventArgs RaiseSmartPasteEditValueChanging(DevExpress.Xpf.Editors.BaseEdit editor, object newValue, bool cancel) {
            var args = new SmartPasteEditValueChangingEventArgs(editor, newValue, cancel);
            SmartPasteEditValueChanging?.Invoke(this, args);
            return args;
        }
    }
}

namespace DevExpress.Mvvm.UI.Native {
    public partial class DependencyPropertyRegistrator<T> {
        /// <summary>An attached property named after its getter (GetX gives X), owned by TOwner.</summary>
        public DependencyPropertyRegistrator<T> RegisterAttached<TOwner, TValue>(string getterName, out DependencyProperty property, TValue defaultValue, FrameworkPropertyMetadataOptions options) {
            string name = getterName.StartsWith("Get") ? getterName.Substring(3) : getterName;
            property = DependencyProperty.RegisterAttached(name, typeof(TValue), typeof(TOwner), new FrameworkPropertyMetadata(defaultValue, options));
            return this;
        }
    }
}
