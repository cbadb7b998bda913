/*
 * Connects smart paste to DevExpress grid views. It adds smart paste items to row context menus,
 * decides whether a paste may run, writes the parsed response values into the focused row or the
 * new-item row, and then moves selection to the result. The generic base handles event wiring,
 * editable-column filtering and editor lookup. The table and tree list subclass adds checks on
 * where the menu was opened, maps PasteMode to an action, and writes cells through the view's
 * ClipboardPasteHelper between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Data;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Native;
using DevExpress.XtraExport.Helpers;

namespace DevExpress.AIIntegration.Wpf.Internal {
	/// <summary>
	/// Holds the view and the data control that owns it. Subclasses supply the paste action, the
	/// cell writing, cell selection and row appending.
	/// </summary>
	abstract class ViewSmartPasteBehaviorSource<TView> : IViewSmartPasteBehaviorSource where TView : DataViewBase {
		protected TView View {
			get;
		}
		protected DataControlBase Component {
			get;
		}
		public event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
		public abstract SmartPasteAction GetSmartPasteAction();
		public abstract void AppendRow(SmartPasteResponse response);
		public ViewSmartPasteBehaviorSource(TView view, DataControlBase component) {
			View = view;
			Component = component;
		}
		/// <summary>
		/// Fails when the view forbids editing or when no column passes CanEditColumn. Derived
		/// overrides add paste-mode rules on top of this.
		/// </summary>
		public virtual bool CanExecute() {
			if(!View.AllowEditing) {
				return false;
			}
			var columns = GetAffectedColumns();
			if(!columns.Any()) {
				return false;
			}
			return true;
		}
		protected void RaiseCustomizeMenu(object sender, CustomizeMenuEventArgs args) {
			CustomizeMenu?.Invoke(sender, args);
		}
		/// <summary>
		/// Passing true as the last argument makes the handler run even when another handler has
		/// already marked ContextMenuOpening as handled. OnComponentUnloaded builds an equal
		/// delegate from the same method, so RemoveHandler detaches this registration.
		/// </summary>
		public virtual void OnComponentLoaded(object sender, RoutedEventArgs e) {
			ContextMenuEventHandler handler = ContextMenuOpeningHandler;
			(View as UIElement)?.AddHandler(FrameworkElement.ContextMenuOpeningEvent, handler, true);
			View.ShowGridMenu += OnShowGridMenu;
		}
		public virtual void OnComponentUnloaded(object sender, RoutedEventArgs e) {
			ContextMenuEventHandler handler = ContextMenuOpeningHandler;
			(View as UIElement)?.RemoveHandler(FrameworkElement.ContextMenuOpeningEvent, handler);
			View.ShowGridMenu -= OnShowGridMenu;
		}
		protected virtual void RefreshData(object sender, EventArgs e) {
			View.DataControl.RefreshData();
		}
		/// <summary>
		/// Only row-cell menus that have a popup are forwarded. Other menu types are ignored.
		/// </summary>
		void OnShowGridMenu(object sender, GridMenuEventArgs e) {
			if(e.MenuType == GridMenuType.RowCell && e.MenuInfo.Menu != null) {
				DoHandleShowGridMenu(sender, e.TargetElement, e.MenuInfo.Menu);
			}
		}
		public virtual bool DoHandleShowGridMenu(object sender, object targetElement, PopupMenu popupMenu) {
			return CheckSender(sender, targetElement);
		}
		/// <summary>
		/// With no CustomizeMenu subscribers, the checks are skipped, so the derived override never
		/// creates or shows a new popup menu.
		/// </summary>
		void ContextMenuOpeningHandler(object sender, ContextMenuEventArgs e) {
			if(CustomizeMenu == null)
				return;
			DoHandleContextMenuOpening(sender, e.OriginalSource);
		}
		public virtual bool DoHandleContextMenuOpening(object sender, object originalSource) {
			return CheckSender(sender, originalSource);
		}
		/// <summary>
		/// Accepts the event only when it was raised by this view and its source is a
		/// DependencyObject. Derived classes narrow this further.
		/// </summary>
		protected virtual bool CheckSender(object sender, object originalSource) {
			if(sender != View) {
				return false;
			}
			if(!(originalSource is DependencyObject dependencyObject)) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Finds the nearest DataControlBase above the element, which may be a nested grid rather
		/// than Component. Returns true only when that control has a SmartPasteBehavior attached.
		/// </summary>
		protected bool IsChildOfComponentWithBehavior(DependencyObject obj) {
			DataControlBase component = LayoutHelper.FindAmongParents<DataControlBase>(obj);
			if(component != null) {
				bool result = Interaction.GetBehaviors(component).Any(behavior => behavior is SmartPasteBehavior);
				return result;
			}
			return false;
		}
		/// <summary>
		/// Writes into the focused row. When SetCellValues reports failure, selection and edit
		/// state are left untouched.
		/// </summary>
		public void UpdateRow(SmartPasteResponse response) {
			int rowHandle = View.FocusedRowHandle;
			bool result = SetCellValues(rowHandle, response, out var dataSourceRowIndex, out object row);
			if(!result) {
				return;
			}
			SelectRowOrCell(dataSourceRowIndex, row);
		}
		protected abstract bool SetCellValues(int rowHandle, SmartPasteResponse response, out int dataSourceRowIndex, out object row);
		/// <summary>
		/// Every navigation style commits editing first. Only the Row and Cell styles then move the
		/// selection; any other style only commits.
		/// </summary>
		protected virtual void SelectRowOrCell(int listIndex, object row) {
			if(View.NavigationStyle == GridViewNavigationStyle.Row) {
				CommitEditingAndUpdateRow();
				SelectRow(listIndex);
			}
			else if(View.NavigationStyle == GridViewNavigationStyle.Cell) {
				CommitEditingAndUpdateRow();
				SelectCell(listIndex);
			}
			else {
				CommitEditingAndUpdateRow();
			}
		}
		protected virtual void CommitEditingAndUpdateRow() {
			View.CommitEditing();
		}
		/// <summary>
		/// Converts a data-source list index into the row object before selecting it.
		/// </summary>
		protected void SelectRow(int listIndex) {
			if(View.NavigationStyle != GridViewNavigationStyle.Row) {
				return;
			}
			object row = Component.DataView.DataProviderBase.GetRowByListIndex(listIndex);
			SelectRow(row);
		}
		protected void SelectRow(object row) {
			Component.SelectedItem = row;
			Component.CurrentItem = row;
		}
		/// <summary>
		/// Resolves both the row object and its row handle from the list index: DoSelectCell needs
		/// the handle, while CurrentItem takes the object.
		/// </summary>
		protected void SelectCell(int listIndex) {
			if(View.NavigationStyle != GridViewNavigationStyle.Cell) {
				return;
			}
			object row = Component.DataView.DataProviderBase.GetRowByListIndex(listIndex);
			int rowHandle = Component.DataView.DataProviderBase.GetRowHandleByListIndex(listIndex);
			SelectCell(rowHandle, row);
		}
		protected abstract void DoSelectCell(int rowHandle, ColumnBase column);
		/// <summary>
		/// Keeps the current column, so the cell selected in the pasted row is the one under the
		/// column that was focused before.
		/// </summary>
		protected void SelectCell(int rowHandle, object row) {
			DoSelectCell(rowHandle, Component.CurrentColumn);
			Component.CurrentItem = row;
		}
		public IBaseEdit GetBaseEdit(ColumnBase column) {
			var rowHandle = View.FocusedRowHandle;
			return GetBaseEdit(column, rowHandle);
		}
		/// <summary>
		/// Prefers the editor of the realized cell. An in-place editor is unwrapped to the editor
		/// built from its settings. Without a realized lightweight editor, it falls back to the
		/// editor from the column's ActualEditSettings. GetClipboardRow uses the result to parse
		/// response text.
		/// </summary>
		protected IBaseEdit GetBaseEdit(ColumnBase column, int rowHandle) {
			FrameworkElement ownerElement = GetCellElement(column, rowHandle);
			if(ownerElement is LightweightCellEditor lightweightCellEditor) {
				IBaseEdit editor = (lightweightCellEditor as IGetBaseEdit).GetBaseEdit();
				return editor is InplaceBaseEdit inplaceBaseEdit ? (inplaceBaseEdit.Settings as DevExpress.Xpf.Editors.Native.IGetBaseEdit).GetBaseEdit() : editor;
			}
			return (column.ActualEditSettings as DevExpress.Xpf.Editors.Native.IGetBaseEdit).GetBaseEdit();
		}
		/// <summary>
		/// When the requested row has no cell element (for example the new-item row or a row
		/// scrolled out of view), it borrows the same column's cell in the top visible row so that
		/// an editor of that column can still be found. Returns null when the grid shows no rows.
		/// </summary>
		FrameworkElement GetCellElement(ColumnBase column, int rowHandle) {
			var result = View.GetCellElementByRowHandleAndColumn(rowHandle, column);
			if(result != null) {
				return result;
			}
			if(Component.VisibleRowCount > 0) {
				int topRowHandle = Component.GetRowHandleByVisibleIndexCore(View.TopRowIndex);
				return View.GetCellElementByRowHandleAndColumn(topRowHandle, column);
			}
			return null;
		}
		/// <summary>
		/// The query is lazy and re-evaluated on each enumeration, so it reflects the current
		/// ReadOnly, Visible and exclusion state.
		/// </summary>
		public IEnumerable<ColumnBase> GetAffectedColumns() {
			var result = Component.ColumnsCore.Where(col => CanEditColumn(col));
			return result;
		}
		protected bool CanEditColumn(string fieldName) {
			var column = Component.ColumnsCore.FirstOrDefault(col => col.FieldName == fieldName);
			return CanEditColumn(column);
		}
		/// <summary>
		/// A column is editable when it is not read-only, is visible, and is not excluded through
		/// SmartPasteBehavior.GetExcludeItem.
		/// </summary>
		protected bool CanEditColumn(ColumnBase column) {
			return !column.ReadOnly && column.Visible && !SmartPasteBehavior.GetExcludeItem(column);
		}
	}
	/// <summary>
	/// Applies to views that also implement ITableView. The tableView field keeps that typed
	/// reference for PasteMode, UpdateRow and SelectCell.
	/// </summary>
	abstract class TableTreeListViewSmartPasteBehaviorSource<TView> : ViewSmartPasteBehaviorSource<TView> where TView : DataViewBase, ITableView {
		private readonly ITableView tableView;
		public TableTreeListViewSmartPasteBehaviorSource(TView view, DataControlBase component)
			: base(view, component) {
			tableView = view;
		}
		/// <summary>
		/// Raises CustomizeMenu only for targets inside a data row of a hierarchy panel, or inside
		/// the new-item row. Group rows, footers and the group panel are already rejected by
		/// CheckSender.
		/// </summary>
		public override bool DoHandleShowGridMenu(object sender, object targetElement, PopupMenu popupMenu) {
			if(!base.DoHandleShowGridMenu(sender, targetElement, popupMenu)) {
				return false;
			}
			if((IsChildOfGridRowPresenter(targetElement as DependencyObject) && IsHierarchyPanelChild(targetElement as DependencyObject)) || IsRowNewItemControlChild(targetElement as DependencyObject)) {
				RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = popupMenu });
				return true;
			}
			return false;
		}
		/// <summary>
		/// Row-presenter elements inside a hierarchy panel return false here, because those rows
		/// are handled through ShowGridMenu. Other row-presenter elements either reuse the DX
		/// context menu already attached to the element, or get a new PopupMenu that is attached,
		/// offered to subscribers and then shown explicitly.
		/// </summary>
		public override bool DoHandleContextMenuOpening(object sender, object originalSource) {
			if(!base.DoHandleContextMenuOpening(sender, originalSource)) {
				return false;
			}
			if(IsChildOfGridRowPresenter(originalSource as DependencyObject)) {
				if(IsHierarchyPanelChild(originalSource as DependencyObject)) {
					var _ = View.RowCellMenuCustomizations;
					return false;
				}
				else {
					if(originalSource is UIElement uiElement) {
						IPopupControl contextMenu = BarManager.GetDXContextMenu(uiElement);
						if(contextMenu != null) {
							RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = (PopupMenu)contextMenu.Popup });
						}
						else {
							var newContextMenu = new PopupMenu();
							BarManager.SetDXContextMenu(uiElement, newContextMenu);
							RaiseCustomizeMenu(this, new CustomizeMenuEventArgs() { PopupMenu = newContextMenu });
							BarPopupBase.ShowElementContextMenu(uiElement);
						}
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// AddRowsBefore is allowed because it appends through the new-item row. ModifyRows needs
		/// at least one selected row or focus on the new-item row. AddRowsAfter and
		/// InsertRowsBefore are refused, and any other value throws NotSupportedException.
		/// </summary>
		public override bool CanExecute() {
			if(!base.CanExecute()) {
				return false;
			}
			switch(tableView.PasteMode) {
				case DevExpress.Export.PasteMode.AddRowsAfter:
					return false;
				case DevExpress.Export.PasteMode.InsertRowsBefore:
					return false;
				case DevExpress.Export.PasteMode.AddRowsBefore:
					return true;
				case DevExpress.Export.PasteMode.ModifyRows:
					return Component.GetSelectedRowHandles().Length >= 1 || View.FocusedRowHandle == DataControlBase.NewItemRowHandle;
				default:
					throw new NotSupportedException($"This {nameof(tableView.PasteMode)} value ({tableView.PasteMode}) is not supported.");
			}
		}
		/// <summary>
		/// Also rejects sources inside group rows, group footers or the group panel, and requires
		/// the nearest data control to carry SmartPasteBehavior.
		/// </summary>
		protected override bool CheckSender(object sender, object originalSource) {
			if(!base.CheckSender(sender, originalSource)) {
				return false;
			}
			if(!(originalSource is DependencyObject dependencyObject)) {
				return false;
			}
			if(HasProhibitedParents(dependencyObject)) {
				return false;
			}
			return IsChildOfComponentWithBehavior(dependencyObject);
		}
		bool IsChildOfGridRowPresenter(DependencyObject obj) {
			return LayoutHelper.HasAmongParentsByName(obj, typeof(GridControl), "rowPresenterGrid") && LayoutHelper.HasAmongParentsByName(obj, typeof(GridControl), "PART_ScrollContentPresenter");
		}
		bool IsHierarchyPanelChild(DependencyObject obj) {
			return LayoutHelper.HasAnyAmongParents(obj, typeof(GridControl), typeof(DevExpress.Xpf.Grid.Hierarchy.HierarchyPanel));
		}
		bool IsRowNewItemControlChild(DependencyObject obj) {
			return LayoutHelper.HasAnyAmongParents(obj, typeof(GridControl), typeof(RowNewItemControl));
		}
		bool HasProhibitedParents(DependencyObject obj) {
			var prohibitedTypes = new[] { typeof(GroupFooterRowControl), typeof(GroupRowControl), typeof(GroupPanelControl) };
			return LayoutHelper.HasAnyAmongParents(obj, typeof(GridControl), prohibitedTypes);
		}
		/// <summary>
		/// Matches CanExecute: only AddRowsBefore and ModifyRows map to an action, and every other
		/// mode yields None.
		/// </summary>
		public override SmartPasteAction GetSmartPasteAction() {
			switch(tableView.PasteMode) {
				case DevExpress.Export.PasteMode.AddRowsBefore:
					return SmartPasteAction.Append;
				case DevExpress.Export.PasteMode.ModifyRows:
					return SmartPasteAction.Update;
				default:
					return SmartPasteAction.None;
			}
		}
		/// <summary>
		/// Writes through NewItemRowHandle. The data-source index returned for the new row is then
		/// used to select it.
		/// </summary>
		public override void AppendRow(SmartPasteResponse response) {
			const int newRowHandle = DataControlBase.NewItemRowHandle;
			bool result = SetCellValues(newRowHandle, response, out var dataSourceRowIndex, out object row);
			if(!result) {
				return;
			}
			SelectRowOrCell(dataSourceRowIndex, row);
		}
		/// <summary>
		/// Cells in rowValues and the columns array line up by position, because both filter the
		/// response ids with the same CanEditColumn in the same order. For example, ids A
		/// (editable), B (read-only) and C (editable) give cells [A, C] and columns [A, C].
		/// UpdateDateTimeOnlyValues relies on this alignment.
		/// </summary>
		protected override bool SetCellValues(int rowHandle, SmartPasteResponse response, out int dataSourceRowIndex, out object row) {
			#region Generate new cell values
			IClipboardRow rowValues = GetClipboardRow(rowHandle, response);
			var columns = CreateTargetColumns(response.Values.Select(val => val.Id).ToArray());
			UpdateDateTimeOnlyValues(rowValues, columns);
			#endregion
			#region Try set generated values
			IRowBase rowBaseWrapper = null;
			PasteRow<DevExpress.Xpf.Grid.Printing.ColumnWrapper> pasteRow = null;
			// The finally block pairs BeginUpdate with EndUpdate, so the helper leaves update mode
			// even on the early return or when an exception is thrown.
			try {
				DataViewBaseClipboardPasteHelper.InvokeByView<TView>(View,
					tableView => {
						tableView.ClipboardPasteHelper.BeginUpdate(null);
						tableView.ClipboardPasteHelper.ResetOriginalValues(rowValues);
						rowBaseWrapper = tableView.ClipboardPasteHelper.TryGetPasteRow(rowValues, columns, columns.Length, 0, ref pasteRow);
					},
					treeListView => {
						treeListView.ClipboardPasteHelper.BeginUpdate(null);
						treeListView.ClipboardPasteHelper.ResetOriginalValues(rowValues);
						rowBaseWrapper = treeListView.ClipboardPasteHelper.TryGetPasteRow(rowValues, columns, columns.Length, 0, ref pasteRow);
					});
				// A missing wrapper or paste row means no target row could be produced. The out
				// values become -1 and null, and false is returned.
				if(rowBaseWrapper == null || pasteRow == null) {
					dataSourceRowIndex = -1;
					row = null;
					return false;
				}
				dataSourceRowIndex = rowBaseWrapper.DataSourceRowIndex;
				// Each column is checked again before writing, and null values are skipped, so a
				// cell without a parsed value keeps its current content.
				foreach(var column in columns) {
					if(CanEditColumn(column.FieldName)) {
						var value = pasteRow.Cells.SingleOrDefault(x => x.Column == column).Value;
						if(value != null) {
							DataViewBaseClipboardPasteHelper.InvokeByView<TView>(View,
								tableView => tableView.ClipboardPasteHelper.SetRowCellValue((DevExpress.Xpf.Grid.Printing.RowBaseWrapper)rowBaseWrapper, column, value, DevExpress.Export.RowPasteMode.ModifyRows),
								treeListView => treeListView.ClipboardPasteHelper.SetRowCellValue((DevExpress.Xpf.Grid.TreeList.TreeListNodeWrapper)rowBaseWrapper, column, value, DevExpress.Export.RowPasteMode.ModifyRows));
						}
					}
				}
				// The returned row depends on the view: for a table view it is the row element at
				// the handle mapped from the data-source index, and for a tree list it is the
				// node's content.
				row = DataViewBaseClipboardPasteHelper.InvokeByView<TView, object>(View,
							tableView => {
								int newRowHandle = Component.DataView.DataProviderBase.GetRowHandleByListIndex(rowBaseWrapper.DataSourceRowIndex);
								return tableView.GetRowElementByRowHandle(newRowHandle);
							},
							treeListView => (rowBaseWrapper as DevExpress.Xpf.Grid.TreeList.TreeListNodeWrapper).Node.Content);
				return true;
			}
			finally {
				DataViewBaseClipboardPasteHelper.InvokeByView<TView>(View,
					tableView => tableView.ClipboardPasteHelper.EndUpdate(),
					treeListView => treeListView.ClipboardPasteHelper.EndUpdate());
			}
			#endregion
		}
		/// <summary>
		/// Parses each editable response value with its column's editor at the given row handle, so
		/// the text becomes that editor's value type. Columns are looked up by the response id used
		/// as a field name.
		/// </summary>
		IClipboardRow GetClipboardRow(int rowHandle, SmartPasteResponse response) {
			var cellValues = new ClipboardRow(response.Values.Where(item => CanEditColumn(item.Id)).Select(item => {
				ColumnBase view = Component.ColumnsCore[item.Id];
				IBaseEdit editor = GetBaseEdit(view, rowHandle);
				return SmartPasteFormattingHelper.ParseEditValue(editor, item.Value);
			}).ToArray());
			return cellValues;
		}
		/// <summary>
		/// The wrapper records the column's current VisibleIndex.
		/// </summary>
		DevExpress.Xpf.Grid.Printing.ColumnWrapper CreateColumn(string fieldName) {
			var column = Component.ColumnsCore[fieldName];
			return new DevExpress.Xpf.Grid.Printing.ColumnWrapper(column, column.VisibleIndex);
		}
		DevExpress.Xpf.Grid.Printing.ColumnWrapper[] CreateTargetColumns(params string[] fieldNames) {
			return fieldNames.Where(x => CanEditColumn(x)).Select(x => CreateColumn(x)).ToArray();
		}
		/// <summary>
		/// For DateOnly or TimeOnly columns, the cell's text is parsed again with the current
		/// culture and replaced by the date part or the time part. When TryParse fails, the cell
		/// keeps its value.
		/// </summary>
		void UpdateDateTimeOnlyValues(IClipboardRow rowValues, DevExpress.Xpf.Grid.Printing.ColumnWrapper[] columns) {
			for(int i = 0; i < columns.Length; i++) {
				if(DevExpress.Data.Summary.SummaryItemTypeHelper.IsDateOnly(columns[i].ColumnType) && DateTime.TryParse(rowValues.Cells[i].ToString(), System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime d)) {
					rowValues.Cells[i] = DateOnly.FromDateTime(d);
				}
				if(DevExpress.Data.Summary.SummaryItemTypeHelper.IsTimeOnly(columns[i].ColumnType) && DateTime.TryParse(rowValues.Cells[i].ToString(), System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime t)) {
					rowValues.Cells[i] = TimeOnly.FromDateTime(t);
				}
			}
		}
		/// <summary>
		/// After the base commit, tableView.UpdateRow is called so the row reflects the written
		/// values.
		/// </summary>
		protected override void CommitEditingAndUpdateRow() {
			base.CommitEditingAndUpdateRow();
			tableView.UpdateRow();
		}
		/// <summary>
		/// Clears the selected items first, so the pasted cell is the only selection left.
		/// </summary>
		protected override void DoSelectCell(int rowHandle, ColumnBase column) {
			Component.SelectedItems.Clear();
			tableView.SelectCell(rowHandle, column);
		}
	}
}
