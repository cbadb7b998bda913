// Stand-in (outside suite's WPF expression and filter editors, not to be had here): the members that part 009 calls.
// The editors keep their expression, context and custom editor template (shown above the expression box); they
// check and draw no expression of their own.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.Xpf.Core.FilteringUI {
    /// <summary>The columns a filter may name.</summary>
    public partial class FilteringUIContext { public List<ColumnInfo> AllColumnInfos { get; } = new List<ColumnInfo>(); }
}

namespace DevExpress.Xpf.Core.Native {
    /// <summary>An editor that shows a custom editor (the template) and edits an expression in a context.</summary>
    public partial interface ICustomExpressionEditor {
        DataTemplate CustomEditorTemplate { get; set; }
        string Expression { get; set; }
        FrameworkElement AdornerHost { get; }
        object Context { get; }
    }
}

namespace DevExpress.Xpf.ExpressionEditor {
    using DevExpress.Xpf.Core.Native;
    public partial class FilterExpressionEventArgs : EventArgs {
        public FilterExpressionEventArgs(object expressionEditor) { ExpressionEditor = expressionEditor; }
        public object ExpressionEditor { get; }
    }
    public partial interface ICustomFilterEditor {
        event EventHandler<FilterExpressionEventArgs> ExpressionLoaded;
    }
    /// <summary>The custom editor above a text box with the expression.</summary>
    public abstract partial class CustomExpressionEditorBase : ContentControl, ICustomExpressionEditor {
        readonly ContentPresenter custom = new ContentPresenter();
        protected readonly TextBox ExpressionBox = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };
        protected CustomExpressionEditorBase() {
            var panel = new DockPanel();
            DockPanel.SetDock(custom, Dock.Top);
            panel.Children.Add(custom);
            panel.Children.Add(ExpressionBox);
            Content = panel;
        }
        public DataTemplate CustomEditorTemplate { get => custom.ContentTemplate; set { custom.ContentTemplate = value; custom.Content = value == null ? null : this; } }
        public string Expression { get => ExpressionBox.Text; set => ExpressionBox.Text = value ?? string.Empty; }
        public FrameworkElement AdornerHost => ExpressionBox;
        public object Context { get; set; }
    }
    public partial class ExpressionEditorControl : CustomExpressionEditorBase, DevExpress.Data.ExpressionEditor.IExpressionEditor {
        public ExpressionEditorControl() { Context = ExpressionEditorContextHelper.GetContext(); }
    }
}

namespace DevExpress.Xpf.Core.FilteringUI {
    /// <summary>A filter editor: its expression is the filter; its expression editor opens on the caller's request.</summary>
    public partial class FilterEditorControl : DevExpress.Xpf.ExpressionEditor.CustomExpressionEditorBase, DevExpress.Xpf.ExpressionEditor.ICustomFilterEditor {
        public FilterEditorControl() { Context = new DevExpress.Xpf.Core.FilteringUI.FilteringUIContext(); }
        public event EventHandler<DevExpress.Xpf.ExpressionEditor.FilterExpressionEventArgs> ExpressionLoaded;
        /// <summary>Hands an expression editor opened for one of the filter's values to the subscribers.</summary>
        public void RaiseExpressionLoaded(DevExpress.Xpf.ExpressionEditor.ExpressionEditorControl editor) => ExpressionLoaded?.Invoke(this, new DevExpress.Xpf.ExpressionEditor.FilterExpressionEventArgs(editor));
    }
}

namespace DevExpress.Xpf.Core {
    public partial class DXMessageBoxService : DevExpress.Mvvm.IMessageBoxService {
        public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult = MessageBoxResult.None)
            => MessageBox.Show(messageBoxText, caption, button, icon, defaultResult);
    }
}

namespace DevExpress.Mvvm {
    public partial interface IMessageBoxService {
        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult = MessageBoxResult.None);
    }
}
