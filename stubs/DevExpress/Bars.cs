// Stand-in for DevExpress.XtraBars and XtraBars.Ribbon (not the real suite). Bar items keep their
// caption, images, state and links; ItemClick is raised by PerformClick and by a click on the
// ToolStrip button that the ribbon shows for each item of its selected page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Bar items are tied to bars, menus, popups and ribbon groups through BarItemLink objects. The
    /// link collections add each new link both to their own list and to the item's Links, which
    /// lets BarItems.Remove drop every link to an item. A click goes from a ToolStrip button or
    /// ContextMenuStrip entry to BarItem.PerformClick(link). That call runs the item's OnClick,
    /// which toggles Down or Checked, and then raises ItemPress, ItemClick and the owning
    /// BarManager's ItemClick. RibbonControl.ShowPage rebuilds its strip from nothing when the
    /// selected page changes, when a ribbon is merged or unmerged, and when its page collection
    /// changes, the last only once the control has a handle.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarCheckStyles { Standard, Radio }
    public enum BarItemBorderStyle { Default, None, Single, Lowered, Raised }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, Width = 4, PaintStyle = 8 }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItemImageOptions : ImageCollectionImageOptions
    {
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public string LargeImageKey { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public partial class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public static readonly BarShortcut Empty = new BarShortcut();
    }

    public partial class BarItemAppearance : AppearanceObject
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
        /// <summary>One font for the item in every state.</summary>
        public void SetFont(Font font) { Font = Normal.Font = Hovered.Font = Pressed.Font = Disabled.Font = font; }
    }

    /// <summary>A command of a bar or ribbon: caption, images and state; ItemClick is raised by a click or PerformClick.</summary>
    public partial class BarItem : Component
    {
        string myCaption = "";
        public BarItem() { }
        public string Caption { get { return myCaption; } set { myCaption = value ?? ""; } }
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; } = "";
        public string Description { get; set; } = "";
        public string SearchTags { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public int LargeImageIndex { get { return ImageOptions.LargeImageIndex; } set { ImageOptions.LargeImageIndex = value; } }
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public AppearanceObject Appearance { get { return ItemAppearance; } }
        public Font Font { get { return ItemAppearance.Font; } }
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; } = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public SuperToolTip SuperTip { get; set; }
        public int MergeOrder { get; set; }
        public BarItemBorderStyle Border { get; set; }
        public int Width { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public string AccessibleName { get; set; }
        public int EditWidth { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool CausesValidation { get; set; }
        public BarManager Manager { get; set; }
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();
        public Guid CategoryGuid { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event ItemClickEventHandler ItemDoubleClick;
        /// <summary>Raises ItemClick (when enabled), as a click on the item does.</summary>
        public virtual void PerformClick() { PerformClick(null); }
        public virtual void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            OnClick(link);
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        protected virtual void OnClick(BarItemLink link) { }
        public override string ToString() { return Caption; }
    }
    public enum BarItemLinkAlignment { Default, Left, Right, Near, Far }

    public partial class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        internal BarItemLinkCollection Owner;
        public bool BeginGroup { get; set; }
        /// <summary>
        /// Setting a link's caption here renames the item itself, so every link to that item shows
        /// the new text. In DevExpress a link can carry a caption of its own while the item keeps
        /// its caption.
        /// </summary>
        public string Caption { get { return Item.Caption; } set { Item.Caption = value; } }
        public bool Visible { get; set; } = true;
        public string KeyTip { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public int Width { get; set; }
        public object Data { get; set; }
        public void Focus() { }
    }

    public partial class BarItemLinkCollection : CollectionBase
    {
        public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item) { Owner = this }; item.Links.Add(l); List.Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip) { var l = Add(item, beginGroup); l.KeyTip = keyTip; return l; }
        public BarItemLink Add(BarItem item, string keyTip) { var l = Add(item); l.KeyTip = keyTip; return l; }
        public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item) { Owner = this }; item.Links.Add(l); List.Insert(Math.Min(index, Count), l); return l; }
        public BarItemLink Insert(BarItemLink before, BarItem item) { return Insert(List.IndexOf(before), item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItemLink link) { link.Item.Links.Remove(link); List.Remove(link); }
        public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) Remove(this[i]); }
        public int IndexOf(BarItemLink link) { return List.IndexOf(link); }
        public bool Contains(BarItem item) { foreach (BarItemLink l in List) if (l.Item == item) return true; return false; }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; UserDefine = userDefine; }
        /// <summary>
        /// This stub drops the caption, mostRecentlyUsed, visible, width and glyph arguments, and
        /// in the next overload also keyTip and dropDownKeyTip. DevExpress applies them to the link
        /// it creates. LinksInfo.Add passes on only Item and BeginGroup.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
        { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; UserDefine = userDefine; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
        { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; UserDefine = userDefine; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
    }

    public partial class LinksInfo : CollectionBase
    {
        internal BarItemLinkCollection Target;
        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }
        public int Add(LinkPersistInfo info) { Target?.Add(info.Item, info.BeginGroup); return List.Add(info); }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }

    public partial class BarBaseButtonItem : BarItem
    {
        bool myDown;
        public int GroupIndex { get; set; }
        public virtual bool Down { get { return myDown; } set { if (myDown == value) return; myDown = value; OnDownChanged(); } }
        protected virtual void OnDownChanged() { DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        public event ItemClickEventHandler DownChanged;
    }

    public partial class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        protected override void OnClick(BarItemLink link) { if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down; }
    }

    /// <summary>A check item: each click turns Checked over and raises CheckedChanged.</summary>
    public partial class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) { Manager = manager; manager?.Items.Add(this); }
        public BarCheckItem(BarManager manager, bool isChecked) : this(manager) { Checked = isChecked; }
        public bool Checked { get { return Down; } set { Down = value; } }
        public BarCheckStyles CheckStyle { get; set; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public bool BindableChecked { get { return Checked; } set { Checked = value; } }
        public event ItemClickEventHandler CheckedChanged;
        protected override void OnDownChanged() { base.OnDownChanged(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        /// <summary>
        /// Checking an item that has a GroupIndex leaves the other checked items of that group as
        /// they were. DevExpress unchecks them. A grouped item that is already checked stays
        /// checked when clicked.
        /// </summary>
        protected override void OnClick(BarItemLink link) { if (GroupIndex == 0 || !Checked) Checked = !Checked; }
    }

    public partial class BarCustomContainerItem : BarItem
    {
        public BarCustomContainerItem() { LinksPersistInfo = new LinksInfo { Target = ItemLinks }; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
    }
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText, LargeImagesTextDescription }

    public partial class BarSubItem : BarLinkContainerItem
    {
        public bool ShowMenuCaption { get; set; }
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarSubItem(BarManager manager, string caption, BarItem[] items) : this(manager, caption) { AddItems(items); }
    }

    public partial class BarLinkContainerItem : BarCustomContainerItem { }
    public partial class BarButtonGroup : BarLinkContainerItem { public object ButtonGroupsLayout { get; set; } }
    public partial class BarMdiChildrenListItem : BarLinkContainerItem { public bool ShowNumbers { get; set; } }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
    public partial class ListItemClickEventArgs : EventArgs { public int Index { get; set; } }

    public partial class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }
    }
    public partial class BarHeaderItem : BarItem { public DefaultBoolean MultiColumn { get; set; } }

    /// <summary>An editor placed on a bar; EditValue is kept and EditValueChanged raised when it changes.</summary>
    public partial class BarEditItem : BarItem
    {
        object myValue;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Manager = manager; Edit = edit; manager?.Items.Add(this); }
        public RepositoryItem Edit { get; set; }
        public object EditValue { get { return myValue; } set { if (Equals(myValue, value)) return; myValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// This stub never shows an editor, so ShownEditor and HiddenEditor are never raised.
        /// DevExpress opens an in-place editor on the bar.
        /// </summary>
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
    }

    public partial class SkinBarSubItem : BarSubItem { public DefaultBoolean AllowSerializeChildren { get; set; } }
    public partial class SkinDropDownButtonItem : BarButtonItem { }
    public partial class SkinPaletteDropDownButtonItem : BarButtonItem { }
    public partial class RibbonGallery
    {
        public int ColumnCount { get; set; }
        public Size ItemSize { get; set; }
        public int MaxItemWidth { get; set; }
        public bool ShowItemText { get; set; }
    }
    public partial class SkinRibbonGalleryBarItem : BarItem { public RibbonGallery Gallery { get; } = new RibbonGallery(); }
    public partial class SkinPaletteRibbonGalleryBarItem : BarItem { public RibbonGallery Gallery { get; } = new RibbonGallery(); }

    public partial class BarItems : CollectionBase, IEnumerable<BarItem>
    {
        IEnumerator<BarItem> IEnumerable<BarItem>.GetEnumerator() { foreach (BarItem i in List) yield return i; }
        internal BarManager Manager;
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public BarItem this[string name] { get { foreach (BarItem i in List) if (i.Name == name) return i; return null; } }
        public int Add(BarItem item) { if (List.Contains(item)) return List.IndexOf(item); if (item.Manager == null) item.Manager = Manager; if (item.Id == 0) item.Id = Count + 1; return List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        /// <summary>Removes the item, and with it every link to it (in groups, menus and bars).</summary>
        public void Remove(BarItem item) { List.Remove(item); foreach (var l in item.Links.ToArray()) l.Owner?.Remove(l); }
        public bool Contains(BarItem item) { return List.Contains(item); }
        public int IndexOf(BarItem item) { return List.IndexOf(item); }
        public BarButtonItem CreateButton(string caption) { var b = new BarButtonItem { Caption = caption }; Add(b); return b; }
        public BarCheckItem CreateCheckItem(string caption, bool isChecked) { var b = new BarCheckItem { Caption = caption, Checked = isChecked }; Add(b); return b; }
        public BarSubItem CreateMenu(string caption, params BarItem[] items) { var b = new BarSubItem { Caption = caption }; b.AddItems(items); Add(b); return b; }
    }

    public partial class Bar : Component
    {
        public Bar() { LinksPersistInfo = new LinksInfo { Target = ItemLinks }; }
        public Bar(BarManager manager, string name) : this() { Manager = manager; BarName = name; manager?.Bars.Add(this); }
        public BarManager Manager { get; set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
    }
    public partial class Bars : CollectionBase
    {
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public int Add(Bar bar) { return List.Add(bar); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) if (!List.Contains(b)) List.Add(b); }
    }

    /// <summary>Holds the bar items of a form; its ItemClick is raised for every item's click.</summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarItems { Manager = this }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        /// <summary>
        /// Bars are only kept in this list. This stub never docks or draws a bar on the form, while
        /// DevExpress shows each visible bar.
        /// </summary>
        public Bars Bars { get; } = new Bars();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public object Controller { get; set; }
        public object DockManager { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        readonly Dictionary<Control, PopupMenu> myPopups = new Dictionary<Control, PopupMenu>();
        /// <summary>Shows the menu when the control is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (myPopups.ContainsKey(control)) { myPopups[control] = menu; return; }
            myPopups[control] = menu;
            control.MouseUp += (s, e) => { PopupMenu m; if (e.Button == MouseButtons.Right && myPopups.TryGetValue(control, out m) && m != null) m.ShowPopup(control.PointToScreen(e.Location)); };
        }
        /// <summary>
        /// BeginUpdate, EndUpdate, BeginInit and EndInit are empty in this stub. In DevExpress,
        /// BeginUpdate and EndUpdate hold back layout updates until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
        public void ForceInitialize() { }
    }

    public partial class BarAndDockingController : Component
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    public partial class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>A context menu: the WinForms ContextMenuStrip built from its item links.</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public PopupMenu() { LinksPersistInfo = new LinksInfo { Target = ItemLinks }; }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public string Name { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public bool ShowCaption { get; set; }
        public string MenuCaption { get; set; }
        public bool Visible { get; private set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public void ShowPopup(Point position)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            var strip = new ContextMenuStrip();
            foreach (BarItemLink l in ItemLinks)
            {
                if (!l.Visible || l.Item.Visibility == BarItemVisibility.Never) continue;
                if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var link = l;
                // Only the caption and Enabled reach the menu entry. Images and shortcuts are not
                // shown, and a BarSubItem's own links are never opened, unlike DevExpress, which
                // shows container items as submenus.
                var mi = new ToolStripMenuItem(l.Item.Caption) { Enabled = l.Item.Enabled };
                mi.Click += (s, a) => link.Item.PerformClick(link);
                strip.Items.Add(mi);
            }
            Visible = true;
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Closed += (s, a) => { Visible = false; CloseUp?.Invoke(this, EventArgs.Empty); };
            strip.Show(position);
        }
        public void ShowPopup(BarManager manager, Point position) { ShowPopup(position); }
        /// <summary>
        /// HidePopup is empty in this stub, so a shown ContextMenuStrip stays open. DevExpress
        /// closes the menu.
        /// </summary>
        public void HidePopup() { }
    }

    public partial class PopupControlContainer : Panel, ISupportInitialize
    {
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// This method is empty in this stub, so the container never pops up and Popup and CloseUp
        /// are never raised. DevExpress shows the container as a popup window.
        /// </summary>
        public void ShowPopup(Point p) { }
        public void HidePopup() { }
        public void BeginInit() { }
        public void EndInit() { }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
    }
}

namespace DevExpress.Utils
{
    public partial class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public event EventHandler<ToolTipControllerGetActiveObjectInfoEventArgs> GetActiveObjectInfo;
        /// <summary>
        /// The tooltip setters and ShowHint do nothing in this stub, and GetActiveObjectInfo is
        /// never raised, so no tooltip ever appears. DevExpress shows them.
        /// </summary>
        public void SetToolTip(Control control, string text) { }
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
        public void SetToolTipIconType(Control control, DevExpress.Utils.ToolTipIconType value) { }
        public void SetTitle(Control control, string title) { }
        public void ShowHint(string text) { }
        public void ShowHint(string text, Point location) { }
    }
    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public Point ControlMousePosition { get; set; }
        public object SelectedControl { get; set; }
        public ToolTipControlInfo Info { get; set; }
    }
    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public partial class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(object button) { Button = button; }
        public object Button { get; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    using DevExpress.XtraBars;

    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, MacOfficeSlim, OfficeUniversal, Office2019, TabletOffice, TabletOfficeUniversal, TabletOfficeSkinText }
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }
    public enum RibbonPageGroupAlignment { Default, Near, Far }
    public partial class RibbonOptionsStubGlyphs { public System.Windows.Forms.Padding Padding { get; set; } }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages, ShowOnlyInEditor, ShowForPinnedPageOnly }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }

    public partial class RibbonPageGroupCollection : CollectionBase
    {
        internal RibbonPage Page;
        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)List[index]; } }
        public RibbonPageGroup this[string text] { get { foreach (RibbonPageGroup g in List) if (g.Text == text) return g; return null; } }
        public int Add(RibbonPageGroup group) { group.Page = Page; return List.Add(group); }
        public RibbonPageGroup Add(string text) { var g = new RibbonPageGroup(text); Add(g); return g; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        public void Remove(RibbonPageGroup group) { List.Remove(group); }
        public void Insert(int index, RibbonPageGroup group) { group.Page = Page; List.Insert(index, group); }
        public bool Contains(RibbonPageGroup group) { return List.Contains(group); }
        public int IndexOf(RibbonPageGroup group) { return List.IndexOf(group); }
        public RibbonPageGroup GetGroupByName(string name) { foreach (RibbonPageGroup g in List) if (g.Name == name) return g; return null; }
    }

    public partial class RibbonPageGroupItemLinkCollection : BarItemLinkCollection { }

    public partial class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Text { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public RibbonPageGroupAlignment Alignment { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public string KeyTip { get; set; }
        public int MergeOrder { get; set; }
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public RibbonPage Page { get; internal set; }
        public RibbonControl Ribbon { get { return Page?.Ribbon; } }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
        public override string ToString() { return Text; }
    }

    public partial class RibbonPage : BaseRibbonComponent
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection { Page = this }; }
        public RibbonPage(string text) : this() { Text = text; }
        public string Text { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string KeyTip { get; set; }
        public int MergeOrder { get; set; }
        public bool Selected { get { return Ribbon?.SelectedPage == this; } }
        public RibbonPageGroupCollection Groups { get; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonPageCategory Category { get; internal set; }
        public RibbonPageGroup GetGroupByName(string name) { return Groups.GetGroupByName(name); }
        public override string ToString() { return Text; }
    }

    public partial class RibbonPageCollection : CollectionBase
    {
        internal RibbonControl Ribbon;
        internal RibbonPageCategory Category;
        public RibbonPage this[int index] { get { return (RibbonPage)List[index]; } }
        public RibbonPage this[string text] { get { foreach (RibbonPage p in List) if (p.Text == text) return p; return null; } }
        public int Add(RibbonPage page) { if (List.Contains(page)) return List.IndexOf(page); page.Ribbon = Ribbon; page.Category = Category; int i = List.Add(page); Ribbon?.OnPagesChanged(); return i; }
        public RibbonPage Add(string text) { var p = new RibbonPage(text); Add(p); return p; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        public void Remove(RibbonPage page) { List.Remove(page); Ribbon?.OnPagesChanged(); }
        public void Insert(int index, RibbonPage page) { page.Ribbon = Ribbon; List.Insert(index, page); Ribbon?.OnPagesChanged(); }
        public bool Contains(RibbonPage page) { return List.Contains(page); }
        public int IndexOf(RibbonPage page) { return List.IndexOf(page); }
        public RibbonPage GetPageByName(string name) { foreach (RibbonPage p in List) if (p.Name == name) return p; return null; }
    }

    public partial class RibbonPageCategory : Component
    {
        public RibbonPageCategory() { Pages = new RibbonPageCollection { Category = this }; }
        public RibbonPageCategory(string text, Color color) : this() { Text = text; Color = color; }
        public string Text { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageCollection Pages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class RibbonBarItems : BarItems
    {
        public RibbonBarItems(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
    }

    public partial class RibbonQuickAccessToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public partial class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }
    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);
    public partial class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergedChild, RibbonControl mergeOwner) { MergedChild = mergedChild; MergeOwner = mergeOwner; }
        public RibbonControl MergedChild { get; }
        public RibbonControl MergeOwner { get; }
    }
    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    /// <summary>The ribbon: pages of groups of item links. It shows the selected page's items as a ToolStrip
    /// whose buttons raise the items' ItemClick.</summary>
    public partial class RibbonControl : Control, ISupportInitialize
    {
        /// <summary>Nothing is laid out here: the ToolStrip shows the items as they are.</summary>
        public void UpdateViewInfo() { }
        readonly ToolStrip myStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        RibbonPage mySelectedPage;
        public RibbonControl()
        {
            Items = new RibbonBarItems(this) { Manager = Manager };
            Pages = new RibbonPageCollection { Ribbon = this };
            Dock = DockStyle.Top;
            Height = 28;
            Controls.Add(myStrip);
            ExpandCollapseItem = new BarButtonItem();
            SearchEditItem = new BarEditItem();
            ApplicationButtonDropDownControl = null;
        }
        public RibbonBarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public BarManager Manager { get; } = new BarManager();
        public BarItem ExpandCollapseItem { get; set; }
        public BarItem SearchEditItem { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowItemCaptionsInQAT { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public DefaultBoolean ShowMoreCommandsButton { get; set; }
        public DefaultBoolean DrawGroupsBorderMode { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public ImageCollectionImageOptions EmptyAreaImageOptions { get; } = new ImageCollectionImageOptions();
        public RibbonOptionsStubGlyphs OptionsStubGlyphs { get; } = new RibbonOptionsStubGlyphs();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AllowCustomization { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public bool Minimized { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        public ImageCollectionImageOptions ApplicationButtonImageOptions { get; } = new ImageCollectionImageOptions();
        public RibbonStatusBar StatusBar { get; set; }
        public BarItemLinkCollection QuickToolbarItemLinks { get { return Toolbar.ItemLinks; } }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public RibbonControl MergedRibbon { get; private set; }
        public RibbonControl MergeOwner { get; private set; }
        public List<RibbonPage> MergedPages { get; } = new List<RibbonPage>();
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public event EventHandler SelectedPageChanged;
        public event ItemClickEventHandler ItemClick;
        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;

        /// <summary>The page shown; the first visible page when none was chosen.</summary>
        public RibbonPage SelectedPage
        {
            get { if (mySelectedPage == null || !(Pages.Contains(mySelectedPage) || MergedPages.Contains(mySelectedPage))) { foreach (RibbonPage p in Pages) if (p.Visible) return p; return null; } return mySelectedPage; }
            set
            {
                if (mySelectedPage == value) return;
                var e = new RibbonPageChangingEventArgs(value);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                mySelectedPage = value;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
                ShowPage();
            }
        }
        public RibbonPage GetPageByName(string name) { return Pages.GetPageByName(name); }
        /// <summary>Adds the child ribbon's pages to this ribbon, as an MDI parent does with its active child's.</summary>
        public void MergeRibbon(RibbonControl ribbon)
        {
            if (ribbon == null || ribbon == this) return;
            UnMergeRibbon();
            MergedRibbon = ribbon; ribbon.MergeOwner = this;
            foreach (RibbonPage p in ribbon.Pages) MergedPages.Add(p);
            Merge?.Invoke(this, new RibbonMergeEventArgs(ribbon, this));
            ShowPage();
        }
        public void UnMergeRibbon()
        {
            if (MergedRibbon == null) return;
            var child = MergedRibbon;
            MergedPages.Clear(); child.MergeOwner = null; MergedRibbon = null;
            UnMerge?.Invoke(this, new RibbonMergeEventArgs(child, this));
            ShowPage();
        }
        internal void OnPagesChanged() { if (IsHandleCreated) ShowPage(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ShowPage(); }
        /// <summary>Shows each item of the selected page as a ToolStrip button that clicks the item.</summary>
        public void ShowPage()
        {
            myStrip.Items.Clear();
            var page = SelectedPage;
            if (page == null) return;
            // Only the selected page's groups become buttons. No page headers, quick access
            // toolbar or page header links are drawn, so the page changes only when code sets
            // SelectedPage. In DevExpress users switch pages by clicking page tabs.
            foreach (RibbonPageGroup g in page.Groups)
            {
                if (!g.Visible) continue;
                if (myStrip.Items.Count > 0) myStrip.Items.Add(new ToolStripSeparator());
                foreach (BarItemLink l in g.ItemLinks)
                {
                    if (!l.Visible || l.Item.Visibility == BarItemVisibility.Never) continue;
                    var link = l;
                    var b = new ToolStripButton(l.Item.Caption) { Enabled = l.Item.Enabled && g.Enabled, Name = l.Item.Name };
                    b.Click += (s, a) => link.Item.PerformClick(link);
                    myStrip.Items.Add(b);
                }
            }
        }
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        public void BeginInit() { }
        public void EndInit() { }
        public void ForceInitialize() { }
        /// <summary>
        /// ShowCustomizationForm, SaveLayoutToXml and RestoreLayoutFromXml are empty in this stub.
        /// No form is shown and no file is written or read, unlike DevExpress.
        /// </summary>
        public void ShowCustomizationForm() { }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
    }

    /// <summary>A status bar below a form: a ToolStrip whose items are the bar's item links.</summary>
    public partial class RibbonStatusBar : Control
    {
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; }
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// These links are only kept. This stub builds no control for them, so the status bar shows
        /// nothing, while DevExpress draws its links.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool ShowSizeGrip { get; set; } = true;
        public RibbonStatusBar MergedStatusBar { get; private set; }
    }

    /// <summary>A form with a ribbon (a plain Form; the ribbon is a control docked at its top).</summary>
    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonVisibility RibbonVisibility { get; set; }
    }
    public enum RibbonVisibility { Auto, Visible, Hidden }

    public partial class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }


    public partial class RadialMenu : PopupMenu
    {
        public RadialMenu() { }
        public RadialMenu(IContainer container) : base(container) { }
        public Image Glyph { get; set; }
    }

}
