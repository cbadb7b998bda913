/*
 * Declares smart paste for a grid view: handlers for the component's Loaded and Unloaded events, a
 * check whether pasting can run, the editor for each column, the affected columns, and whether a
 * response appends a row or updates one, along with a menu customization event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace DevExpress.AIIntegration.Wpf.Internal {
    interface IViewSmartPasteBehaviorSource {
        event EventHandler<CustomizeMenuEventArgs> CustomizeMenu;
        void OnComponentLoaded(object sender, RoutedEventArgs e);
        void OnComponentUnloaded(object sender, RoutedEventArgs e);
        bool CanExecute();
        IBaseEdit GetBaseEdit(ColumnBase column);
        SmartPasteAction GetSmartPasteAction();
        IEnumerable<ColumnBase> GetAffectedColumns();
        void AppendRow(SmartPasteResponse response);
        void UpdateRow(SmartPasteResponse response);
    }
}
