// Stand-in for DevExpress.XtraLayout and XtraTab (not the real suite). LayoutControl is a Panel that
// holds the controls at the places the designer gave them; its items keep their settings only. The tab
// control is a TabControl; in the page-header close-button modes it draws a close mark on each header.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutMode { Regular, Flow, Table }
    public enum InsertType { Left, Right, Top, Bottom }

    public partial struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom, Minimum }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AlignInGroups, AlignInLayoutControl, AlignWithControl, AlignLocal, AlignInChildWithoutTextControl }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AutoSize, CustomSize, AlignWithChildren }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AutoSize, CustomSize, AlignInGroupsRecursive }

    public partial class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
    public partial class OptionsView
    {
        public bool AllowHotTrack { get; set; }
        public DefaultBoolean IsReadOnly { get; set; }
    }
    public partial class OptionsFocus
    {
        public MoveFocusDirection MoveFocusDirection { get; set; }
    }
    public enum MoveFocusDirection { AcrossThenDown, DownThenAcross }
    public partial class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignMode TextAlignMode { get; set; }
        public bool AllowHtmlString { get; set; }
    }
    public partial class OptionsPrintBase { public bool AllowPrintGroupCaptions { get; set; } = true; }
    public partial class OptionsTableLayoutGroup
    {
        public List<object> ColumnDefinitions { get; } = new List<object>();
    }
    public partial class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }
    public partial class ColumnDefinition
    {
        public ColumnDefinition() { }
        public ColumnDefinition(double width, SizeType sizeType) { Width = width; SizeType = sizeType; }
        public double Width { get; set; }
        public SizeType SizeType { get; set; }
    }
    public partial class RowDefinition
    {
        public RowDefinition() { }
        public RowDefinition(double height, SizeType sizeType) { Height = height; SizeType = sizeType; }
        public double Height { get; set; }
        public SizeType SizeType { get; set; }
    }

    public partial class LayoutAppearance
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
    }

    /// <summary>A panel that holds the form's controls where the designer placed them.</summary>
    public partial class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        LayoutControlGroup myRoot;
        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root" }; }
        public LayoutControlGroup Root { get { return myRoot; } set { myRoot = value; if (value != null) value.Owner = this; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsPrintBase OptionsPrint { get; } = new OptionsPrintBase();
        public LayoutAppearance Appearance { get; } = new LayoutAppearance();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public List<BaseLayoutItem> Items { get { return Root == null ? new List<BaseLayoutItem>() : Root.AllItems(); } }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool IsModified { get; set; }
        /// <summary>The control with this name among the layout's controls (searched in depth), or null.</summary>
        public Control GetControlByName(string name) { var found = Controls.Find(name, true); return found.Length > 0 ? found[0] : null; }
        public LayoutControlItem GetItemByControl(Control control) { foreach (var i in Items) if (i is LayoutControlItem l && l.Control == control) return l; return null; }
        /// <summary>
        /// BestFit does nothing in this stub. In DevExpress it resizes the layout items to fit
        /// their contents.
        /// </summary>
        public void BestFit() { }
        /// <summary>
        /// ShowCustomizationForm and HideCustomizationForm are empty here, so no customization form
        /// ever appears. DevExpress opens and closes the form that lets the user rearrange the
        /// layout.
        /// </summary>
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        /// <summary>
        /// The save and restore methods for XML and streams are all empty. Nothing is written, and
        /// a restore leaves the layout as it is. DevExpress writes the layout to the file or stream
        /// and reads it back.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void BeginInit() { }
        public void EndInit() { }
        public LayoutControlGroup AddGroup() { return Root.AddGroup(); }
        public LayoutControlItem AddItem(string text, Control control) { return Root.AddItem(text, control); }
        /// <summary>
        /// ShowPrintPreview shows nothing here. DevExpress opens a print preview of the layout.
        /// </summary>
        public void ShowPrintPreview() { }
    }


    /// <summary>An item of a layout: its caption and sizes are kept; its Visibility shows or hides its control.</summary>
    public partial class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility myVisibility;
        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Padding { get; set; }
        public Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public object Tag { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public int X { get { return Location.X; } }
        public int Y { get { return Location.Y; } }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public BaseLayoutItemAppearance AppearanceItemCaption { get; } = new BaseLayoutItemAppearance();
        public BaseLayoutItemAppearance AppearanceItemCaptionDisabled { get; } = new BaseLayoutItemAppearance();
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public LayoutControlGroup Parent { get; set; }
        public LayoutControl Owner { get; internal set; }
        public virtual LayoutVisibility Visibility { get { return myVisibility; } set { myVisibility = value; OnVisibilityChanged(); } }
        public bool Visible { get { return myVisibility != LayoutVisibility.Never && myVisibility != LayoutVisibility.OnlyInCustomization; } }
        public bool IsHidden { get; set; }
        protected virtual void OnVisibilityChanged() { }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Both RestoreFromCustomization overloads are empty, so IsHidden stays true and the
        /// control is not shown again. DevExpress puts a hidden item back into the layout.
        /// </summary>
        public void RestoreFromCustomization() { }
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType insertType) { }
        /// <summary>
        /// Only the IsHidden flag changes here, and the item's control stays visible where it is.
        /// DevExpress takes the item out of the layout into the customization list.
        /// </summary>
        public void HideToCustomization() { IsHidden = true; }
        /// <summary>
        /// Move does nothing in this stub. DevExpress moves the item next to baseItem on the given
        /// side.
        /// </summary>
        public void Move(BaseLayoutItem baseItem, InsertType type) { }
    }
    public partial class BaseLayoutItemAppearance : AppearanceObject { }
    public partial class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public bool AllowHtmlString { get; set; }
    }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>An item that holds one control; hiding the item hides its control.</summary>
    public partial class LayoutControlItem : BaseLayoutItem
    {
        public DevExpress.Utils.VertAlignment ContentVertAlignment { get; set; }
        Control myControl;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layout, Control control) { Control = control; Owner = layout; }
        public Control Control { get { return myControl; } set { myControl = value; OnVisibilityChanged(); } }
        public bool Enabled { get { return myControl == null || myControl.Enabled; } set { if (myControl != null) myControl.Enabled = value; } }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;
        public bool ContentVisible { get { return myControl == null || myControl.Visible; } set { if (myControl != null) myControl.Visible = value; } }
        protected override void OnVisibilityChanged() { if (myControl != null) myControl.Visible = Visible; }
    }

    public partial class EmptySpaceItem : BaseLayoutItem { }
    public partial class SimpleLabelItem : BaseLayoutItem { }
    public partial class SimpleSeparator : BaseLayoutItem { }
    public partial class SplitterItem : BaseLayoutItem { public DefaultBoolean IsCollapsible { get; set; } public bool IsCollapsed { get; set; } public bool Inverted { get; set; } }

    public partial class LayoutGroupItemCollection : CollectionBase
    {
        internal LayoutControlGroup Group;
        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)List[index]; } }
        public int Add(BaseLayoutItem item) { item.Parent = Group; return List.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BaseLayoutItem item) { List.Remove(item); }
        public bool Contains(BaseLayoutItem item) { return List.Contains(item); }
        public int IndexOf(BaseLayoutItem item) { return List.IndexOf(item); }
        public void Insert(int index, BaseLayoutItem item) { item.Parent = Group; List.Insert(index, item); }
    }

    /// <summary>A group of layout items (a tab page of a tabbed group is one).</summary>
    public partial class LayoutGroup : BaseLayoutItem { public virtual bool Enabled { get; set; } = true; }
    /// <summary>A group of layout items; hiding the group hides the controls of its items.</summary>
    public partial class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection { Group = this }; }
        public LayoutGroupItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool Expanded { get { return myExpanded; } set { myExpanded = value; OnVisibilityChanged(); } }
        bool myExpanded = true;
        public LayoutMode LayoutMode { get; set; }
        public ImageCollectionImageOptions BackgroundImageOptions { get; } = new ImageCollectionImageOptions();
        public ImageCollectionImageOptions ContentImageOptions { get; } = new ImageCollectionImageOptions();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public GroupStyle GroupStyle { get; set; }
        bool myEnabled = true;
        /// <summary>Enables or disables the controls of the group's items.</summary>
        public override bool Enabled { get { return myEnabled; } set { myEnabled = value; foreach (var i in AllItems()) if (i is LayoutControlItem c && c.Control != null) c.Control.Enabled = value; } }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public new TextAlignModeGroup TextAlignMode { get; set; }
        public AppearanceGroupSet AppearanceGroup { get; } = new AppearanceGroupSet();
        public AppearanceGroupSet AppearanceTabPage { get; } = new AppearanceGroupSet();
        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
        public object CustomHeaderButtons { get; set; }
        public List<BaseLayoutItem> AllItems()
        {
            var l = new List<BaseLayoutItem>();
            foreach (BaseLayoutItem i in Items) { l.Add(i); if (i is LayoutControlGroup g) l.AddRange(g.AllItems()); else if (i is TabbedControlGroup t) foreach (LayoutControlGroup p in t.TabPages) { l.Add(p); l.AddRange(p.AllItems()); } }
            return l;
        }
        protected override void OnVisibilityChanged()
        {
            // Only the controls of this group's direct items are shown or hidden. Controls inside
            // nested groups or tabbed groups keep their visibility. In DevExpress, hiding or
            // collapsing a group hides its whole contents.
            foreach (BaseLayoutItem i in Items) if (i is LayoutControlItem c && c.Control != null) c.Control.Visible = Visible && Expanded && c.Visible;
        }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { var g = AddGroup(); g.Text = text; return g; }
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { var i = AddItem(); i.Text = text; return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = AddItem(text); i.Control = control; return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        /// <summary>A new item holding the control, placed beside baseItem (before it in Items for Left and Top, after it
        /// for Right and Bottom); the control joins the base item's control's parent, next to it on that side.</summary>
        public LayoutControlItem AddItem(string text, Control control, BaseLayoutItem baseItem, InsertType insertType)
        {
            var item = new LayoutControlItem { Text = text, Owner = baseItem?.Owner ?? Owner };
            int at = baseItem == null ? -1 : Items.IndexOf(baseItem);
            if (at < 0) Items.Add(item); else Items.Insert(insertType == InsertType.Left || insertType == InsertType.Top ? at : at + 1, item);
            item.Control = control;
            var anchor = (baseItem as LayoutControlItem)?.Control;
            if (control != null && anchor?.Parent != null)
            {
                if (control.Parent == null) anchor.Parent.Controls.Add(control);
                const int gap = 4;
                switch (insertType)
                {
                    case InsertType.Left: control.Location = new Point(anchor.Left - control.Width - gap, anchor.Top); break;
                    case InsertType.Right: control.Location = new Point(anchor.Right + gap, anchor.Top); break;
                    case InsertType.Top: control.Location = new Point(anchor.Left, anchor.Top - control.Height - gap); break;
                    default: control.Location = new Point(anchor.Left, anchor.Bottom + gap); break;
                }
            }
            return item;
        }
        public void Clear() { Items.Clear(); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
    public partial class AppearanceGroupSet : AppearanceObject
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public partial class TabbedControlGroup : BaseLayoutItem
    {
        int mySelected;
        public LayoutGroupItemCollection TabPages { get; } = new LayoutGroupItemCollection();
        public LayoutGroup SelectedTabPage
        {
            get { return mySelected >= 0 && mySelected < TabPages.Count ? (LayoutGroup)TabPages[mySelected] : null; }
            set { int i = -1; for (int k = 0; k < TabPages.Count; k++) if (TabPages[k] == value) i = k; SelectedTabPageIndex = i; }
        }
        public int SelectedTabPageIndex
        {
            get { return mySelected; }
            // A page change here only stores the index and raises SelectedPageChanged.
            // SelectedPageChanging is never raised, so it cannot cancel the change, and no page's
            // controls are shown or hidden. DevExpress raises the cancelable changing event first
            // and shows only the selected page's content.
            set { if (mySelected == value) return; var prev = SelectedTabPage; mySelected = value; SelectedPageChanged?.Invoke(this, new DevExpress.XtraLayout.LayoutTabPageChangedEventArgs((LayoutControlGroup)prev, (LayoutControlGroup)SelectedTabPage)); }
        }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public event LayoutTabPageChangingEventHandler SelectedPageChanging;
        public AppearanceGroupSet AppearanceTabPage { get; } = new AppearanceGroupSet();
        public DefaultBoolean ShowTabHeader { get; set; }
        public LayoutControlGroup AddTabPage() { var g = new LayoutControlGroup(); TabPages.Add(g); return g; }
        public LayoutControlGroup AddTabPage(string text) { var g = AddTabPage(); g.Text = text; return g; }
        public object CustomHeaderButtons { get; set; }
    }
    public partial class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutControlGroup PrevPage { get; }
        public LayoutControlGroup Page { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);
    public partial class LayoutTabPageChangingEventArgs : CancelEventArgs
    {
        public LayoutControlGroup PrevPage { get; set; }
        public LayoutControlGroup Page { get; set; }
    }
    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);
}

namespace DevExpress.XtraTab
{
    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

    public partial class XtraTabPageCollection : CollectionBase
    {
        internal XtraTabControl Owner;
        public XtraTabPage this[int index] { get { return (XtraTabPage)List[index]; } }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public XtraTabPage Add() { return Add(""); }
        public int Add(XtraTabPage page) { Owner?.AddPage(page); return List.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Remove(XtraTabPage page) { Owner?.RemovePage(page); List.Remove(page); }
        public void Insert(int index, XtraTabPage page) { Owner?.AddPage(page); List.Insert(index, page); }
        public int IndexOf(XtraTabPage page) { return List.IndexOf(page); }
        public bool Contains(XtraTabPage page) { return List.Contains(page); }
        protected override void OnClear() { foreach (XtraTabPage p in List) Owner?.RemovePage(p); }
    }

    /// <summary>A tab control (WinForms TabControl) whose pages are XtraTabPage.</summary>
    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl() { TabPages = new XtraTabPageCollection { Owner = this }; }
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabHeaderLocation HeaderLocation { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        ClosePageButtonShowMode myCloseMode;
        /// <summary>In the page-header modes the tab headers are drawn with a close mark; a click on it raises CloseButtonClick.</summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return myCloseMode; }
            set
            {
                myCloseMode = value;
                // No mode draws a close button in the control's own header. Default and
                // InTabControlHeader draw no mark at all, and the combined modes draw only the
                // page-header marks. In DevExpress, the tab-control-header modes show a close
                // button in the header area.
                bool marks = value != ClosePageButtonShowMode.Default && value != ClosePageButtonShowMode.InTabControlHeader;
                DrawMode = marks ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                if (marks) Padding = new Point(18, 3);
                Invalidate();
            }
        }
        bool HasCloseMark(int index)
        {
            if (DrawMode != TabDrawMode.OwnerDrawFixed || index < 0 || index >= TabCount) return false;
            // InActiveTabPageHeaderAndOnMouseHover is treated here like InActiveTabPageHeader, so
            // no mark appears on a header under the mouse. DevExpress also shows the button on the
            // hovered page header.
            bool activeOnly = myCloseMode == ClosePageButtonShowMode.InActiveTabPageHeader || myCloseMode == ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader || myCloseMode == ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
            return !activeOnly || index == SelectedIndex;
        }
        Rectangle CloseMark(int index) { var r = GetTabRect(index); return new Rectangle(r.Right - 14, r.Top + (r.Height - 8) / 2, 8, 8); }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabCount) return;
            var r = GetTabRect(e.Index);
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, new Rectangle(r.X + 4, r.Y, r.Width - 20, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (!HasCloseMark(e.Index)) return;
            var m = CloseMark(e.Index);
            using (var pen = new Pen(ForeColor)) { e.Graphics.DrawLine(pen, m.Left, m.Top, m.Right, m.Bottom); e.Graphics.DrawLine(pen, m.Right, m.Top, m.Left, m.Bottom); }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            for (int i = 0; i < TabCount; i++)
                if (HasCloseMark(i) && CloseMark(i).Contains(e.Location)) { CloseButtonClick?.Invoke(this, new DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs(base.TabPages[i])); return; }
        }
        public object Images { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public TabTransition Transition { get; } = new TabTransition();
        public string PaintStyleName { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        internal void AddPage(XtraTabPage page) { base.TabPages.Add(page); }
        internal void RemovePage(XtraTabPage page) { base.TabPages.Remove(page); }
        XtraTabPage myPrev;
        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)base.SelectedTab; } set { base.SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return base.SelectedIndex; } set { base.SelectedIndex = value; } }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var a = new TabPageChangingEventArgs(SelectedTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, a);
            if (a.Cancel) e.Cancel = true;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(myPrev, SelectedTabPage));
            myPrev = SelectedTabPage;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class TabTransition { public object TransitionType { get; set; } public DefaultBoolean AllowTransition { get; set; } }
    public partial class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of an XtraTabControl (WinForms TabPage); PageVisible shows or hides its tab.</summary>
    public partial class XtraTabPage : TabPage
    {
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        bool myVisible = true;
        TabControl myHost;
        public PageAppearance Appearance { get; } = new PageAppearance();
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public DefaultBoolean ShowCloseButton { get; set; }
        public string Tooltip { get; set; }
        public bool PageVisible
        {
            get { return myVisible; }
            set
            {
                if (myVisible == value) return;
                myVisible = value;
                // A hidden page is removed from the WinForms tab pages but stays in
                // XtraTabPageCollection. When shown again it is appended, so its tab comes back
                // after all the others. DevExpress keeps a re-shown page's header in its original
                // place.
                if (!value && Parent is TabControl tc) { myHost = tc; tc.TabPages.Remove(this); }
                else if (value && myHost != null) myHost.TabPages.Add(this);
            }
        }
    }
}

namespace DevExpress.XtraLayout.Custom
{
    /// <summary>A grid's find panel; the stand-in grid shows none, so none is created.</summary>
    public partial class FindControlCore : Control
    {
        public DevExpress.XtraEditors.TextEdit FindEdit { get; } = new DevExpress.XtraEditors.TextEdit();
    }
}
