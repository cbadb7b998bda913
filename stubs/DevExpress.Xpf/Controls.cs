// Stand-in (outside suite's WPF controls, not to be had here): the controls, bars and theme helpers that parts 008
// and 009 call. Each control derives from the nearest plain WPF control and keeps what is set; it draws nothing of
// its own. Theme names, palettes and images resolve to nothing (no themes here), so callers take their fallbacks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Data;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/mvvm", "DevExpress.Mvvm.UI")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Core {
    public partial class ThemedWindow : Window { }
    public partial class SimpleButton : Button { }
    /// <summary>An image of the suite's image library: none here, so no image.</summary>
    public partial class DXImageExtension : MarkupExtension {
        public DXImageExtension() { }
        public DXImageExtension(string image) { Image = image; }
        public string Image { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) => null;
    }
    public static partial class CompatibilitySettings { public static bool UseLightweightThemes { get; set; } }
    public partial class WpfSvgPalette : Dictionary<string, Brush>, System.ComponentModel.ISupportInitialize {
        public new Brush this[string key] { get => TryGetValue(key, out Brush b) ? b : null; set => base[key] = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    /// <summary>No SVG renderer here: no image source.</summary>
    public static partial class WpfSvgRenderer {
        public static ImageSource CreateImageSource(DevExpress.Utils.Svg.SvgImage image, double? scale, WpfSvgPalette palette, string state, Uri baseUri, bool usePalette) => null;
    }
    public abstract partial class ThemeKeyExtensionBase : MarkupExtension {
        public string ThemeName { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
    public partial class ThemeKeyExtensionBase<T> : ThemeKeyExtensionBase { public T ResourceKey { get; set; } }
}

namespace DevExpress.Xpf.Core.Native {
    /// <summary>No themes here: no theme name, and a theme change never happens.</summary>
    public static partial class CommonThemeHelper {
        public static string GetThemeName(DependencyObject d) => null;
        public static void AddThemeChangedHandler(DependencyObject d, RoutedEventHandler handler) { }
        public static void RemoveThemeChangedHandler(DependencyObject d, RoutedEventHandler handler) { }
    }
}

namespace DevExpress.Xpf.Utils.Themes {
    public partial class PaletteColorThemeKeyExtension : DevExpress.Xpf.Core.ThemeKeyExtensionBase<string> { }
    public enum BrushesThemeKeys { AIWaitIndicatorSvgPalette }
    public partial class BrushesThemeKeyExtension : DevExpress.Xpf.Core.ThemeKeyExtensionBase<BrushesThemeKeys> { }
    public partial class LWKeyExtension : DevExpress.Xpf.Core.ThemeKeyExtensionBase {
        public LWKeyExtension(string key) { Key = key; }
        public string Key { get; }
    }
}

namespace DevExpress.Data.Images {
    /// <summary>The AI wait animation: not in the parts, a blank placeholder.</summary>
    public static partial class AIImageResources { public static DevExpress.Utils.Svg.SvgImage AIAnimationIcon => null; }
}

namespace DevExpress.Xpf.Editors {
    public partial interface IBaseEdit { object EditValue { get; set; } }
    /// <summary>A text editor: a TextBox that keeps its edit value as its text.</summary>
    public partial class TextEdit : TextBox, IBaseEdit {
        public static readonly DependencyProperty NullTextProperty = DependencyProperty.Register(nameof(NullText), typeof(string), typeof(TextEdit));
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => { var t = (TextEdit)d; string s = e.NewValue?.ToString() ?? string.Empty; if(t.Text != s) t.Text = s; t.RaiseEditValueChanged(e); }));
        public TextEdit() { TextChanged += (s, e) => { if(!Equals(EditValue?.ToString() ?? string.Empty, Text)) SetCurrentValue(EditValueProperty, Text); }; }
        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public string NullText { get => (string)GetValue(NullTextProperty); set => SetValue(NullTextProperty, value); }
    }
    public partial class ButtonInfo : ButtonInfoBase {
        public bool IsLeft { get; set; }
        public GlyphKind GlyphKind { get; set; }
        public ICommand Command { get; set; }
    }
    public enum GlyphKind { None, User, Apply, Cancel, Search, Refresh, Edit, Undo, Redo, DropDown, Regular }
    public partial class ButtonEdit : TextEdit {
        public bool AllowDefaultButton { get; set; } = true;
        public ObservableCollection<ButtonInfo> Buttons { get; } = new ObservableCollection<ButtonInfo>();
    }
    public partial class MemoEdit : TextEdit { public MemoEdit() { AcceptsReturn = true; TextWrapping = TextWrapping.Wrap; } }
}

namespace DevExpress.Xpf.RichEdit {
    /// <summary>A rich text editor: a RichTextBox.</summary>
    public partial class RichEditControl : RichTextBox { }
}

namespace DevExpress.Xpf.Spreadsheet {
    using DevExpress.Spreadsheet;
    /// <summary>A spreadsheet: it holds a workbook and its selection; it shows nothing of it.</summary>
    public partial class SpreadsheetControl : Control, DevExpress.XtraSpreadsheet.ISpreadsheetControl {
        public IWorkbook Document { get; } = new Workbook();
        public bool ReadOnly { get; set; }
        public ChartSheet ActiveChartSheet { get; set; }
        /// <summary>
        /// Always a new empty list in this stub, while the suite's control returns the shapes
        /// selected in the active sheet.
        /// </summary>
        public IList<Shape> GetSelectedShapes() => new List<Shape>();
        public CellRange Selection { get; set; }
        public Cell SelectedCell => Selection == null ? null : ActiveWorksheet.Cells[Selection.TopRowIndex, Selection.LeftColumnIndex];
        public Worksheet ActiveWorksheet => Document.Worksheets.ActiveWorksheet;
        public ISheet ActiveSheet => ActiveWorksheet;
    }
}

namespace DevExpress.Xpf.Bars {
    public partial interface IBarItem { }
    public partial class BarItem : FrameworkContentElement, IBarItem {
        public object Content { get; set; }
        public ImageSource Glyph { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public new bool IsEnabled { get; set; } = true;
    }
    public partial class BarButtonItem : BarItem { }
    public partial class CommonBarItemCollection : ObservableCollection<IBarItem> { }
    public partial class BarSubItem : BarItem { public CommonBarItemCollection Items { get; } = new CommonBarItemCollection(); }
    public partial class PopupMenu : ContextMenu { public new CommonBarItemCollection Items { get; } = new CommonBarItemCollection(); }
}

namespace DevExpress.Xpf.Core {
    /// <summary>Turns a string id into its text from the localizer.</summary>
    public abstract partial class StringIdConverter<T> : IValueConverter where T : struct {
        protected abstract DevExpress.Utils.Localization.XtraLocalizer<T> Localizer { get; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            object id = value ?? parameter;
            if(id is string s && Enum.TryParse(s, out T parsed)) id = parsed;
            return id is T t ? Localizer.GetLocalizedString(t) : null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
