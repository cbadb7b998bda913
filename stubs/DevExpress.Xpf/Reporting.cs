// Stand-in (outside suite's WPF report designer, layout control and editors, not to be had here): the members that
// part 008 calls. The designer keeps its registered services; the layout control stacks its items; the list box editor
// is a ListBox that tells when its selection changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Reports.UserDesigner {
    public abstract partial class EntryBase { public Type ServiceType { get; set; } }
    public partial class InstanceEntry : EntryBase { public object Instance { get; set; } }
    /// <summary>The report designer: it keeps the services registered for it.</summary>
    public partial class ReportDesigner : Control {
        public ObservableCollection<EntryBase> ServicesRegistry { get; } = new ObservableCollection<EntryBase>();
    }
}

namespace DevExpress.Xpf.Reports.UserDesigner.Native {
    /// <summary>Loads the designer's own images (none here).</summary>
    public static partial class ReportDesignerImageLoader { }
}

namespace DevExpress.Xpf.Reports.UserDesigner.Localization {
    public enum ReportDesignerStringId {
        ReportTypeTabularDisplayText, ReportTypeVerticalDisplayText, ReportTypeLabelsDisplayText, ReportTypeBlankDisplayText, ReportTypeTemplateDisplayText, ReportTypeCrossTabDisplayText,
        WizardAreYouGoingToWorkWithTable, StringWizardTitle
    }
    public static partial class ReportDesignerLocalizer {
        static readonly Dictionary<ReportDesignerStringId, string> strings = new Dictionary<ReportDesignerStringId, string> {
            { ReportDesignerStringId.ReportTypeTabularDisplayText, "Table Report" }, { ReportDesignerStringId.ReportTypeVerticalDisplayText, "Vertical Report" },
            { ReportDesignerStringId.ReportTypeLabelsDisplayText, "Labels" }, { ReportDesignerStringId.ReportTypeBlankDisplayText, "Blank" },
            { ReportDesignerStringId.ReportTypeTemplateDisplayText, "Template" }, { ReportDesignerStringId.ReportTypeCrossTabDisplayText, "Cross-Tab Report" },
            { ReportDesignerStringId.WizardAreYouGoingToWorkWithTable, "Choose a report type." }, { ReportDesignerStringId.StringWizardTitle, "Report Wizard" },
        };
        /// <summary>
        /// Gives fixed English texts for the ids listed above and the id's own name for any other
        /// id, where the suite's localizer gives the texts of the active localizer.
        /// </summary>
        public static string GetString(ReportDesignerStringId id) => strings.TryGetValue(id, out string s) ? s : id.ToString();
    }
}

namespace DevExpress.Xpf.LayoutControl {
    /// <summary>A layout control: its items stacked in its orientation.</summary>
    [ContentProperty(nameof(Children))]
    public partial class LayoutControl : ContentControl {
        readonly StackPanel panel = new StackPanel();
        public LayoutControl() { Content = panel; }
        public Orientation Orientation { get => panel.Orientation; set => panel.Orientation = value; }
        public UIElementCollection Children => panel.Children;
    }
    /// <summary>A labelled item of a layout control.</summary>
    public partial class LayoutItem : ContentControl {
        public object Label { get; set; }
    }
}

namespace DevExpress.Xpf.Editors {
    public partial class EditValueChangedEventArgs : RoutedEventArgs {
        public EditValueChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
    public partial class TextEdit {
        public event EditValueChangedEventHandler EditValueChanged;
        void RaiseEditValueChanged(DependencyPropertyChangedEventArgs e) => EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(e.OldValue, e.NewValue));
    }
    /// <summary>A list box editor: a ListBox that tells when its selected index changes.</summary>
    public partial class ListBoxEdit : ListBox {
        public event RoutedEventHandler SelectedIndexChanged;
        public ListBoxEdit() { SelectionChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new RoutedEventArgs()); }
    }
}

namespace DevExpress.Xpf.Core {
    /// <summary>An SVG image from a resource URI: no SVG renderer here, so no image.</summary>
    public partial class SvgImageSourceExtension : MarkupExtension {
        public Uri Uri { get; set; }
        /// <summary>
        /// Always gives null, so no image is shown, where the suite's extension gives an image
        /// source drawn from the SVG at the URI.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) => null;
    }
    public partial class SplashScreenManager {
        public static void CloseAll(bool useFadeEffect) => CloseAll();
    }
}

namespace DevExpress.Utils {
    public static partial class AssemblyHelper {
        /// <summary>The pack URI of a component resource of the assembly.</summary>
        public static Uri GetResourceUri(System.Reflection.Assembly assembly, string path)
            => new Uri("pack://application:,,,/" + assembly.GetName().Name + ";component/" + path.Replace('\\', '/'), UriKind.Absolute);
    }
}

namespace DevExpress.Xpf.DataAccess.DataSourceWizard {
    /// <summary>The wizard's view: its current page index among its pages; finishing closes it.</summary>
    public partial class WizardNavigationModel : DevExpress.Data.WizardFramework.IWizardView {
        public int PageIndex { get; private set; }
        public int PageCount { get; set; } = 1;
        public bool IsFinished { get; private set; }
        public void Next() { if(PageIndex < PageCount - 1) PageIndex++; }
        public void Previous() { if(PageIndex > 0) PageIndex--; }
        public void Finish() { IsFinished = true; }
    }
}

namespace DevExpress.Mvvm.DataAnnotations {
    [AttributeUsage(AttributeTargets.Class)]
    public partial class POCOViewModelAttribute : Attribute { }
}

namespace DevExpress.Xpf.DataAccess.DataSourceWizard {
    /// <summary>A wizard page's view model: its description.</summary>
    public abstract partial class WizardPageBase : DevExpress.Mvvm.BindableBase { public virtual string Description => null; }
    /// <summary>The wizard's registrations: types, view models of page views and instances.</summary>
    public partial class ViewModelSourceIntegrityContainer {
        readonly Dictionary<Type, Type> types = new Dictionary<Type, Type>();
        readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        public void RegisterType<T>() => types[typeof(T)] = typeof(T);
        public void RegisterType<TService, TImplementation>() where TImplementation : TService => types[typeof(TService)] = typeof(TImplementation);
        public void RegisterViewModel<TView, TViewModel>() where TViewModel : TView => types[typeof(TView)] = typeof(TViewModel);
        public void RegisterInstance<T>(T instance) => instances[typeof(T)] = instance;
        /// <summary>The registered instance, else a new one of the type registered for T.</summary>
        public T Resolve<T>() => instances.TryGetValue(typeof(T), out object o) ? (T)o : types.TryGetValue(typeof(T), out Type t) ? (T)Activator.CreateInstance(t) : default(T);
    }
    public partial class DataSourceWizardCustomizationModel { }
}

namespace DevExpress.Xpf.Reports.UserDesigner.ReportWizard {
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Wizards.Native;
    public partial interface IReportWizardPage { }
    /// <summary>The report wizard's start page and model, as a customization sets them.</summary>
    public partial class ReportWizardCustomizationModel {
        public Type StartPage { get; set; }
        public XtraReportModel Model { get; set; } = new XtraReportModel();
    }
    /// <summary>Customizes the report designer's wizards (registered in the designer's services).</summary>
    public partial interface IWizardCustomizationServiceInternal {
        void CustomizeDataSourceWizard(DevExpress.Xpf.DataAccess.DataSourceWizard.DataSourceWizardCustomizationModel customization, DevExpress.Xpf.DataAccess.DataSourceWizard.ViewModelSourceIntegrityContainer container);
        bool TryCreateDataSource(DevExpress.DataAccess.Wizard.Model.IDataSourceModel model, out object dataSource, out string dataMember);
        void CustomizeReportWizard(ReportWizardCustomizationModel customization, DevExpress.Xpf.DataAccess.DataSourceWizard.ViewModelSourceIntegrityContainer container);
        bool TryCreateReport(XtraReportModel model, out XtraReport report);
    }
}

namespace DevExpress.Xpf.Core {
    public static partial class ThemedMessageBox {
        /// <summary>
        /// Shows the standard WPF message box with the same text, caption, buttons and icon, not
        /// the suite's themed message box window.
        /// </summary>
        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage icon) => MessageBox.Show(text, caption, button, icon);
    }
}

namespace DevExpress.Xpf.Reports.UserDesigner {
    using DevExpress.XtraReports.UI;
    public enum ReportDesignerDocumentViewKind { Designer, Preview, Script }
    public partial class ReportDesignerDocumentEventArgs : EventArgs { }
    public partial class ReportClonedEventArgs : EventArgs {
        public ReportClonedEventArgs(XtraReport original, XtraReport cloned) { Original = original; Cloned = cloned; }
        public XtraReport Original { get; }
        public XtraReport Cloned { get; }
    }
    public delegate System.Threading.Tasks.Task AsyncReportClonedEventHandler(object sender, ReportClonedEventArgs args);
    /// <summary>A report open in the designer; its preview runs on a clone of the report, which its handlers may change first.</summary>
    public partial class ReportDesignerDocument {
        public DevExpress.XtraReports.Wizards.ReportModel ReportModel { get; } = new DevExpress.XtraReports.Wizards.ReportModel();
        public XtraReport Report { get; set; }
        public XtraReport PreviewReport { get; private set; }
        public event AsyncReportClonedEventHandler ReportClonedInternalAsync;
        public event EventHandler<ReportDesignerDocumentEventArgs> Closed;
        /// <summary>Clones the report for the preview and lets the handlers change the clone.</summary>
        public async void ReloadPreviewReport(ReportDesignerDocumentViewKind viewKind) {
            var clone = new XtraReport();
            if(Report != null) clone.CopyFrom(Report, true);
            if(ReportClonedInternalAsync != null)
                foreach(AsyncReportClonedEventHandler handler in ReportClonedInternalAsync.GetInvocationList())
                    await handler(this, new ReportClonedEventArgs(Report, clone));
            PreviewReport = clone;
        }
        public void Close() => Closed?.Invoke(this, new ReportDesignerDocumentEventArgs());
    }
    public partial class ReportDesigner {
        public static readonly DependencyProperty ActiveDocumentProperty = DependencyProperty.Register(nameof(ActiveDocument), typeof(ReportDesignerDocument), typeof(ReportDesigner),
            new PropertyMetadata(null, (d, e) => ((ReportDesigner)d).ActiveDocumentChanged?.Invoke(d, e)));
        public ReportDesignerDocument ActiveDocument { get => (ReportDesignerDocument)GetValue(ActiveDocumentProperty); set => SetValue(ActiveDocumentProperty, value); }
        public event DependencyPropertyChangedEventHandler ActiveDocumentChanged;
    }
}

namespace DevExpress.Xpf.Reports.UserDesigner.Native {
    public enum ReportDesignerViewKindSelector { Design, Preview, PrintPreview, Script }
    public partial class ReportDesignerViewKindSelectorChangedEventArgs : EventArgs {
        public ReportDesignerViewKindSelectorChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
    /// <summary>The ribbon header's view kind buttons (designer, preview, ...); selecting one tells the subscribers.</summary>
    public partial class ReportDesignerRibbonPageItemSelector : DevExpress.Xpf.Bars.BarItem {
        object selectedItem;
        public ReportDesignerRibbonPageItemSelector() { Items.CollectionChanged += (s, e) => ItemsCollectionChanged?.Invoke(this, new DevExpress.Xpf.Bars.Native.ItemsCollectionChangedEventArgs()); }
        public ObservableCollection<DevExpress.Xpf.Bars.BarItem> Items { get; } = new ObservableCollection<DevExpress.Xpf.Bars.BarItem>();
        public System.Collections.IEnumerable ItemLinksSource { get; set; }
        public object SelectedItem {
            get => selectedItem;
            set { object old = selectedItem; selectedItem = value; if(!Equals(old, value)) ViewKindChanged?.Invoke(this, new ReportDesignerViewKindSelectorChangedEventArgs(old, value)); }
        }
        public event EventHandler<ReportDesignerViewKindSelectorChangedEventArgs> ViewKindChanged;
        public event EventHandler<DevExpress.Xpf.Bars.Native.ItemsCollectionChangedEventArgs> ItemsCollectionChanged;
    }
}

namespace DevExpress.Xpf.Bars.Native {
    public partial class ItemsCollectionChangedEventArgs : EventArgs { }
}

namespace DevExpress.Xpf.Bars {
    public enum BarItemDisplayMode { Default, Content, ContentAndGlyph }
    public partial class BarCheckItem : BarItem {
        public bool? IsChecked { get; set; }
        public DevExpress.Xpf.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public DevExpress.Xpf.Core.SuperTip SuperTip { get; set; }
        public BarItemDisplayMode BarItemDisplayMode { get; set; }
        public Dock GlyphAlignment { get; set; }
    }
}

namespace DevExpress.Xpf.Ribbon {
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    /// <summary>A ribbon: its page header items; merging with child ribbons is not rebuilt.</summary>
    public partial class RibbonControl : Control {
        public ObservableCollection<object> PageHeaderItems { get; } = new ObservableCollection<object>();
        /// <summary>
        /// Does nothing here, where the suite's ribbon merges its child ribbons again.
        /// </summary>
        public void RequestReMerge() { }
    }
}

namespace DevExpress.Xpf.Docking {
    /// <summary>The dock layout manager: a plain content host.</summary>
    public partial class DockLayoutManager : ContentControl { }
}

namespace DevExpress.Xpf.Core {
    public partial class SuperTipItem : ContentControl { }
    public partial class SuperTipHeaderItem : SuperTipItem { }
    public partial class SuperTip { public ObservableCollection<SuperTipItem> Items { get; } = new ObservableCollection<SuperTipItem>(); }
}

namespace DevExpress.Xpf.Core {
    public static partial class VisualTreeExtensions {
        /// <summary>The first visual descendant of type T, or null.</summary>
        public static T GetChild<T>(this DependencyObject root) where T : DependencyObject => DevExpress.Mvvm.UI.Native.TreeHelper.GetChild<T>(root, _ => true);
    }
}
