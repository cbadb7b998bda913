// Stand-in for the banded grid, accordion, tree list, docking and fluent-form parts of the
// DevExpress suite (not the real suite). The accordion shows its elements in a TreeView whose
// clicks raise ElementClick; the tree list builds its nodes from its DataSource; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
    }
    public partial class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
    }
    public partial class BandedGridColumnCollection : CollectionBase
    {
        internal GridBand Band;
        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }
        public int Add(BandedGridColumn column) { column.OwnerBand = Band; return List.Add(column); }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(BandedGridColumn column) { List.Remove(column); }
    }
    public partial class GridBandCollection : CollectionBase
    {
        public GridBand this[int index] { get { return (GridBand)List[index]; } }
        public GridBand this[string name] { get { foreach (GridBand b in List) if (b.Name == name) return b; return null; } }
        public int Add(GridBand band) { return List.Add(band); }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
    }
    /// <summary>A band: a captioned group of columns over the banded view.</summary>
    public partial class GridBand : Component
    {
        public GridBand() { Columns = new BandedGridColumnCollection { Band = this }; }
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public string CustomizationCaption { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public DevExpress.XtraGrid.Columns.FixedStyle Fixed { get; set; }
        public BandedGridColumnCollection Columns { get; }
        public GridBandCollection Children { get; } = new GridBandCollection();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
    }
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public new BandedViewColumnCollection Columns { get { return (BandedViewColumnCollection)base.Columns; } }
        protected override GridColumnCollection CreateColumnCollection() { return new BandedViewColumnCollection(); }
    }
    /// <summary>The columns of a banded view: the columns it adds are banded columns.</summary>
    public partial class BandedViewColumnCollection : GridColumnCollection
    {
        public new BandedGridColumn AddField(string fieldName) { return (BandedGridColumn)base.AddField(fieldName); }
        protected override GridColumn CreateColumn() { return new BandedGridColumn(); }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum AccordionControlViewType { Standard, HamburgerMenu }
    public enum ScrollBarMode { Default, Auto, Touch, Fluent, Hidden }
    public enum ShowFilterControl { Auto, Always, Never }
    public enum ExpandElementMode { Single, Multiple }

    public partial class AccordionControlElementCollection : CollectionBase
    {
        internal AccordionControl Owner;
        public AccordionControlElement this[int index] { get { return (AccordionControlElement)List[index]; } }
        public int Add(AccordionControlElement element) { int i = List.Add(element); Owner?.Rebuild(); return i; }
        /// <summary>Adds a new item element and returns it.</summary>
        public AccordionControlElement Add() { var e = new AccordionControlElement(ElementStyle.Item); Add(e); return e; }
        public void AddRange(AccordionControlElement[] elements) { foreach (var e in elements) List.Add(e); Owner?.Rebuild(); }
        public void Remove(AccordionControlElement element) { List.Remove(element); Owner?.Rebuild(); }
        public bool Contains(AccordionControlElement element) { return List.Contains(element); }
    }

    /// <summary>An element of the accordion: a group that holds elements, or an item to click.</summary>
    public partial class AccordionControlElement : Component
    {
        public AccordionControlElement() { Elements = new AccordionControlElementCollection(); }
        public AccordionControlElement(ElementStyle style) : this() { Style = style; }
        public string Text { get; set; } = "";
        public string Name { get; set; } = "";
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Expanded { get; set; }
        public int Height { get; set; }
        public ElementStyle Style { get; set; }
        public AccordionControlElementCollection Elements { get; }
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public AccordionElementAppearances Appearance { get; } = new AccordionElementAppearances();
        public SuperToolTip SuperTip { get; set; }
        public AccordionControlElement OwnerElement { get; internal set; }
        public event EventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
    }
    public partial class AccordionControlSeparator : AccordionControlElement { }
    public partial class AccordionElementAppearances
    {
        public AppearanceObject Default { get; } = new AppearanceObject();
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public enum AccordionControlState { Normal, Minimized }

    public partial class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element) { Element = element; }
        public AccordionControlElement Element { get; }
        public bool Handled { get; set; }
    }
    public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);
    public partial class SelectedElementChangedEventArgs : EventArgs
    {
        public SelectedElementChangedEventArgs(AccordionControlElement element) { Element = element; }
        public AccordionControlElement Element { get; }
    }
    public delegate void SelectedElementChangedEventHandler(object sender, SelectedElementChangedEventArgs e);
    public partial class AccordionOptionsMinimizing { public bool AllowMinimizeMode { get; set; } public AccordionControlState State { get; set; } }

    /// <summary>A navigation menu shown as a TreeView: a click on an item raises ElementClick.</summary>
    public enum AccordionControlResizeMode { Default, InnerResizeZone }
    public partial class AccordionControl : Control, ISupportInitialize
    {
        readonly TreeView myTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        AccordionControlElement mySelected;
        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection { Owner = this };
            Controls.Add(myTree);
            myTree.NodeMouseClick += (s, e) => { if (e.Node.Tag is AccordionControlElement el) Click(el); };
            Size = new Size(200, 300);
        }
        public AccordionControlElementCollection Elements { get; }
        public AccordionControlViewType ViewType { get; set; }
        public AccordionControlResizeMode ResizeMode { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public ShowFilterControl ShowFilterControl { get; set; }
        public ExpandElementMode ExpandElementMode { get; set; }
        public bool AllowItemSelection { get; set; }
        public bool AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AccordionOptionsMinimizing OptionsMinimizing { get; } = new AccordionOptionsMinimizing();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object MenuManager { get; set; }
        public event ElementClickEventHandler ElementClick;
        public event SelectedElementChangedEventHandler SelectedElementChanged;
        public AccordionControlElement SelectedElement
        {
            get { return mySelected; }
            set { if (mySelected == value) return; mySelected = value; SelectedElementChanged?.Invoke(this, new SelectedElementChangedEventArgs(value)); }
        }
        void Click(AccordionControlElement el)
        {
            if (!el.Enabled) return;
            var e = new ElementClickEventArgs(el);
            ElementClick?.Invoke(this, e);
            if (e.Handled) return;
            el.RaiseClick();
            if (el.Style == ElementStyle.Item && AllowItemSelection) SelectedElement = el;
        }
        /// <summary>Raises the click of an element, as a click on it does.</summary>
        public void PerformClick(AccordionControlElement element) { Click(element); }
        internal void Rebuild()
        {
            myTree.BeginUpdate();
            myTree.Nodes.Clear();
            foreach (AccordionControlElement e in Elements) Add(myTree.Nodes, e, null);
            myTree.EndUpdate();
        }
        void Add(TreeNodeCollection nodes, AccordionControlElement e, AccordionControlElement owner)
        {
            e.OwnerElement = owner;
            if (!e.Visible || e is AccordionControlSeparator) return;
            var n = nodes.Add(e.Text); n.Tag = e;
            foreach (AccordionControlElement c in e.Elements) Add(n.Nodes, c, e);
            if (e.Expanded) n.Expand();
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        public IEnumerable<AccordionControlElement> GetElements() { var l = new List<AccordionControlElement>(); foreach (AccordionControlElement e in Elements) Collect(e, l); return l; }
        void Collect(AccordionControlElement e, List<AccordionControlElement> l) { l.Add(e); foreach (AccordionControlElement c in e.Elements) Collect(c, l); }
        public void ExpandAll() { foreach (var e in GetElements()) e.Expanded = true; Rebuild(); }
        public void SelectElement(AccordionControlElement element) { SelectedElement = element; }
        /// <summary>Runs the action on every element, groups and their items, in order.</summary>
        public void ForEachElement(Action<AccordionControlElement> action) { foreach (var e in GetElements()) action(e); }
        /// <summary>Adds a new group element and returns it.</summary>
        public AccordionControlElement AddGroup() { var g = new AccordionControlElement(ElementStyle.Group); Elements.Add(g); return g; }
        public void Clear() { Elements.Clear(); Rebuild(); }
        public void BeginUpdate() { myTree.BeginUpdate(); }
        public void EndUpdate() { myTree.EndUpdate(); Rebuild(); }
        public void CollapseAll() { foreach (var e in GetElements()) e.Expanded = false; Rebuild(); }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }

    public partial class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
    }
    public partial class TabNavigationPage : NavigationPageBase { }
    public partial class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    public partial class TransitionAnimationProperties { public int FrameInterval { get; set; } public int FrameCount { get; set; } }
    public partial class TabPane : Panel, ISupportInitialize
    {
        NavigationPageBase mySelected;
        public List<NavigationPageBase> Pages { get; } = new List<NavigationPageBase>();
        /// <summary>Selecting a page raises SelectedPageChanged.</summary>
        public NavigationPageBase SelectedPage
        {
            get { return mySelected; }
            set { if (mySelected == value) return; var old = mySelected; mySelected = value; SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value)); }
        }
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public DevExpress.Utils.DefaultBoolean AllowTransitionAnimation { get; set; }
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();
        public Size RegularSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class TileNavPane : Control { }
    public partial class OfficeNavigationBar : Control, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum AutoHiddenPanelShowMode { Default, MouseHover, MouseClick }
    public partial class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
    }
    public partial class ControlContainer : Panel { }
    /// <summary>A panel docked at a side of its form; Visibility shows or hides it.</summary>
    public partial class DockPanel : Panel
    {
        DockingStyle myDock;
        DockVisibility myVisibility;
        public DockPanel() { ControlContainer = new ControlContainer { Dock = System.Windows.Forms.DockStyle.Fill }; Controls.Add(ControlContainer); }
        public ControlContainer ControlContainer { get; }
        /// <summary>
        /// A Float value maps to DockStyle.None, so the panel stays inside its parent where it is.
        /// FloatForm is never shown. DevExpress instead moves a floating panel into its own
        /// floating window.
        /// </summary>
        public new DockingStyle Dock { get { return myDock; } set { myDock = value; base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None; } }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Point FloatLocation { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public string Hint { get; set; }
        internal DockManager Manager;
        Form myFloatForm;
        /// <summary>The form a floating panel stands in (kept, not shown: panels do not float here).</summary>
        public Form FloatForm { get { return myFloatForm ?? (myFloatForm = new Form { Text = Text }); } }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        /// <summary>Shows or hides the panel; a change is reported by its manager's VisibilityChanged.</summary>
        public DockVisibility Visibility
        {
            get { return myVisibility; }
            set
            {
                // Only Hidden makes the panel invisible here, so AutoHide leaves it shown and
                // docked in place; DevExpress collapses an auto-hidden panel into a tab at the
                // edge of the form.
                var old = myVisibility; myVisibility = value; Visible = value != DockVisibility.Hidden;
                if (old != value) Manager?.RaiseVisibilityChanged(this, old);
            }
        }
        public void Show() { Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        public void HideImmediately() { Hide(); }
        public void HideSliding() { Hide(); }
    }
    public partial class AutoHideContainer : Panel
    {
        public DockPanel[] Panels { get; private set; } = new DockPanel[0];
        public void AddRange(DockPanel[] panels) { Panels = panels; }
    }
    public partial class DockManager : Component, ISupportInitialize
    {
        public ContainerControl Form { get; set; }
        public DockManager() { RootPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public DockPanelCollection RootPanels { get; }
        public event VisibilityChangedEventHandler VisibilityChanged;
        internal void RaiseVisibilityChanged(DockPanel panel, DockVisibility old) { VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(panel, old)); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { }
        public AutoHiddenPanelShowMode AutoHiddenPanelShowMode { get; set; }
        /// <summary>Every panel of the manager (the root panels).</summary>
        public DockPanelCollection Panels { get { return RootPanels; } }
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public object MenuManager { get; set; }
        public DevExpress.XtraBars.Docking.DockingOptions DockingOptions { get; } = new DockingOptions();
        public object DockMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// In this stub the call does nothing and no file is written, while the DevExpress
        /// DockManager writes the docking layout of its panels to the given XML file.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        /// <summary>
        /// In this stub the path is ignored and the panels keep their current docking, while
        /// DevExpress reads the XML file and applies the saved layout to the panels.
        /// </summary>
        public void RestoreLayoutFromXml(string path) { }
    }
    /// <summary>The panels of a manager: a panel added here reports its visibility changes to it.</summary>
    public partial class DockPanelCollection : System.Collections.ObjectModel.Collection<DockPanel>
    {
        readonly DockManager myManager;
        internal DockPanelCollection(DockManager manager) { myManager = manager; }
        protected override void InsertItem(int index, DockPanel item) { if (item != null) item.Manager = myManager; base.InsertItem(index, item); }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
        public DockPanel this[string name] { get { foreach (var p in this) if (p.Name == name) return p; return null; } }
    }
    public partial class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility oldVisibility) { Panel = panel; OldVisibility = oldVisibility; }
        public DockPanel Panel { get; }
        public DockVisibility Visibility { get { return Panel.Visibility; } }
        public DockVisibility OldVisibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);
    public partial class DockingOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode { Standard, VS2005 }
}

namespace DevExpress.XtraBars.FluentDesignSystem
{
    public partial class FluentDesignFormContainer : Panel { }
    public partial class FluentDesignFormControl : Control, ISupportInitialize
    {
        public FluentDesignFormControl() { Dock = DockStyle.Top; Height = 31; TitleItemLinks = new BarItemLinkCollection(); }
        public BarItemLinkCollection TitleItemLinks { get; }
        public FluentDesignForm FluentDesignForm { get; set; }
        FluentFormDefaultManager myManager;
        readonly BarItems myItems = new BarItems();
        /// <summary>Setting the manager hands it the items added before (the designer adds them first).</summary>
        public FluentFormDefaultManager Manager
        {
            get { return myManager; }
            set { myManager = value; if (value != null) foreach (BarItem i in myItems) value.Items.Add(i); }
        }
        /// <summary>The manager's items once it is set; until then the items added here.</summary>
        public BarItems Items { get { return myManager?.Items ?? myItems; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class FluentFormDefaultManager : BarManager
    {
        public FluentFormDefaultManager() { }
        public FluentFormDefaultManager(IContainer container) : base(container) { }
    }
    public partial class FluentDesignForm : DevExpress.XtraEditors.XtraForm
    {
        public FluentDesignFormControl FluentDesignFormControl { get; set; }
        public FluentDesignFormContainer ControlContainer { get; set; }
        public DevExpress.XtraBars.Navigation.AccordionControl NavigationControl { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    /// <summary>A button of a flyout message: its text and the result it closes the message with.</summary>
    public partial class FlyoutCommand
    {
        public string Text { get; set; }
        public DialogResult Result { get; set; }
        public static FlyoutCommand OK { get { return new FlyoutCommand { Text = "OK", Result = DialogResult.OK }; } }
        public static FlyoutCommand Cancel { get { return new FlyoutCommand { Text = "Cancel", Result = DialogResult.Cancel }; } }
        public static FlyoutCommand Yes { get { return new FlyoutCommand { Text = "Yes", Result = DialogResult.Yes }; } }
        public static FlyoutCommand No { get { return new FlyoutCommand { Text = "No", Result = DialogResult.No }; } }
    }
    public partial class FlyoutAction
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public List<FlyoutCommand> Commands { get; } = new List<FlyoutCommand>();
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
    /// <summary>The flyout message is shown as a plain message box with the buttons its commands ask for.</summary>
    public static partial class FlyoutDialog
    {
        public static DialogResult Show(Form owner, FlyoutAction action)
        {
            var results = action.Commands.ConvertAll(c => c.Result);
            MessageBoxButtons buttons =
                results.Contains(DialogResult.Yes) && results.Contains(DialogResult.No) ? (results.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : results.Contains(DialogResult.OK) && results.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel
                : MessageBoxButtons.OK;
            // In this stub the flyout is a plain MessageBox. Command texts and the image are
            // ignored, and the buttons come only from the commands' results: Yes, No and Cancel
            // give YesNoCancel; Yes and No give YesNo; OK and Cancel give OKCancel; any other set,
            // or no commands, gives a single OK. DevExpress shows a flyout over the owner form,
            // with one button for each command.
            return owner == null ? MessageBox.Show(action.Description, action.Caption, buttons) : MessageBox.Show(owner, action.Description, action.Caption, buttons);
        }
    }
}
