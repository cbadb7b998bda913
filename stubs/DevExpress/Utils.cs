// Stand-in for DevExpress.Utils (not the real suite): appearance, formats and image lists that
// the project's screens set and read back. Nothing here draws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the suite's utility types: enums, appearance and format holders, image lists,
    /// tooltips, a popup menu helper, drawing arguments and look-and-feel settings. Screens set
    /// these values and read them back, and the types keep them and return them. Library and SVG
    /// images come back as blank bitmaps. Skin colour helpers return the colour they are given or a
    /// fixed one. Measuring helpers return their input or an empty size.
    /// </summary>
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum GroupStyle { Default, Title, Card, Light }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    /// <summary>Mouse event data whose Handled flag stops the control's own handling.</summary>
    public partial class DXMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public DXMouseEventArgs(System.Windows.Forms.MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }
    public enum SvgImageColorizationMode { Default, None, Full, CommonPalette }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours, font and text options that a screen sets on a control, a column or a grid part.</summary>
    public partial class AppearanceObject : ICloneable
    {
        public static Font DefaultFont { get { return System.Windows.Forms.Control.DefaultFont; } }
        Font myFont;
        public Font Font { get { return myFont ?? Control_DefaultFont; } set { myFont = value; } }
        /// <summary>Whether a font was given (else the control's own applies).</summary>
        internal bool HasFont { get { return myFont != null; } }
        static Font Control_DefaultFont { get { return System.Windows.Forms.Control.DefaultFont; } }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } set { TextOptions.HAlignment = value; } }
        /// <summary>The size of the text in this font, wrapped at the given width.</summary>
        public SizeF CalcTextSize(DevExpress.Utils.Drawing.GraphicsCache cache, string text, int width)
        {
            return cache.Graphics.MeasureString(text ?? "", Font, width);
        }
        /// <summary>
        /// Only the font and the four colours are copied, so Options, TextOptions, FontStyleDelta,
        /// FontSizeDelta, Image and GradientMode keep the target's values and Clone leaves them at
        /// their defaults. The suite's Assign copies the whole appearance.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            myFont = source.myFont; ForeColor = source.ForeColor; BackColor = source.BackColor;
            BackColor2 = source.BackColor2; BorderColor = source.BorderColor;
        }
        /// <summary>
        /// Only the font and colours are cleared, and Options, TextOptions and the other settings
        /// stay as they were, unlike the suite, which resets them too.
        /// </summary>
        public void Reset() { myFont = null; ForeColor = Color.Empty; BackColor = Color.Empty; BackColor2 = Color.Empty; BorderColor = Color.Empty; }
        public object Clone() { var a = new AppearanceObject(); a.Assign(this); return a; }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>How a value is shown as text: a .NET format string applied by kind.</summary>
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            string f = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(Format ?? CultureInfo.CurrentCulture, f, value);
        }
        public void Assign(FormatInfo info) { if (info == null) return; FormatType = info.FormatType; FormatString = info.FormatString; Format = info.Format; }
    }

    /// <summary>A list of images picked by index; it holds what it is given.</summary>
    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        /// <summary>The images as the designer stores them; setting it loads them into Images.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(this); }
            set { Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }
        public Color TransparentColor { get; set; }
        public void AddImage(Image image) { Images.Add(image); }
        public void AddImage(Image image, string name) { Images.Add(image); Images.SetKeyName(Images.Count - 1, name); }
        /// <summary>Puts a gallery image at the index under its name (the path only says where the suite keeps it).</summary>
        public void InsertGalleryImage(string name, string path, Image image, int index)
        {
            Images.Insert(Math.Max(0, Math.Min(index, Images.Count)), image);
            Images.SetKeyName(Math.Max(0, Math.Min(index, Images.Count - 1)), name);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection, each with an optional key name.</summary>
    public partial class ImageCollectionImages : List<Image>
    {
        readonly Dictionary<int, string> myKeys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { myKeys[index] = name; }
        public List<string> Keys { get { var l = new List<string>(); for (int i = 0; i < Count; i++) { string k; l.Add(myKeys.TryGetValue(i, out k) ? k : ""); } return l; } }
        public int IndexOfKey(string key) { foreach (var p in myKeys) if (p.Value == key && p.Key < Count) return p.Key; return -1; }
        public Image this[string key] { get { int i = IndexOfKey(key); return i >= 0 ? this[i] : null; } }
    }
    [Serializable]
    public partial class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(ImageCollection collection) { if (collection != null) Images.AddRange(collection.Images); }
        public List<Image> Images { get; } = new List<Image>();
    }

    public partial class SvgImageCollection : Component, ISupportInitialize
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        readonly List<KeyValuePair<string, DevExpress.Utils.Svg.SvgImage>> myItems = new List<KeyValuePair<string, DevExpress.Utils.Svg.SvgImage>>();
        /// <summary>Adds an image under a key; a key given again replaces its image.</summary>
        public void Add(string key, DevExpress.Utils.Svg.SvgImage image)
        {
            int i = myItems.FindIndex(p => p.Key == key);
            if (i >= 0) myItems[i] = new KeyValuePair<string, DevExpress.Utils.Svg.SvgImage>(key, image);
            else myItems.Add(new KeyValuePair<string, DevExpress.Utils.Svg.SvgImage>(key, image));
        }
        public void Add(DevExpress.Utils.Svg.SvgImage image) { Add("image" + myItems.Count, image); }
        /// <summary>Adds one of the suite's own images by its address ("image://svgimages/...").</summary>
        public void Add(string key, string imageUri) { Add(key, DevExpress.Utils.Svg.SvgImage.FromUri(imageUri)); }
        /// <summary>Adds the image that a resource class (one with a static ResourceManager) holds under that name.</summary>
        public void Add(string key, string resourceName, Type resourceType)
        {
            var rm = resourceType?.GetProperty("ResourceManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.GetValue(null) as System.Resources.ResourceManager;
            if (rm == null) throw new ArgumentException("The type holds no ResourceManager: " + resourceType, nameof(resourceType));
            Add(key, rm.GetObject(resourceName));
        }
        /// <summary>Adds an image read from a resource: an SvgImage, its file's bytes, a stream or an address.</summary>
        public void Add(string key, object image)
        {
            if (image is DevExpress.Utils.Svg.SvgImage svg) Add(key, svg);
            else if (image is byte[] bytes) Add(key, (DevExpress.Utils.Svg.SvgImage)bytes);
            else if (image is System.IO.Stream stream) Add(key, new DevExpress.Utils.Svg.SvgImage(stream));
            else if (image is string uri) Add(key, uri);
            else if (image == null) Add(key, (DevExpress.Utils.Svg.SvgImage)null);
            else throw new ArgumentException("Not an SVG image: " + image.GetType().Name, nameof(image));
        }
        public int Count { get { return myItems.Count; } }
        public IList<string> Keys { get { return myItems.ConvertAll(p => p.Key); } }
        public DevExpress.Utils.Svg.SvgImage this[int index] { get { return myItems[index].Value; } }
        public DevExpress.Utils.Svg.SvgImage this[string key] { get { int i = myItems.FindIndex(p => p.Key == key); return i >= 0 ? myItems[i].Value : null; } }
        /// <summary>The image at the index as a bitmap of the size asked: SVG is not drawn here, so it is blank.</summary>
        public Image GetImage(int index, Size size) { return index >= 0 && index < myItems.Count ? new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height)) : null; }
        public Image GetImage(int index) { return GetImage(index, ImageSize); }
        public Image GetImage(string key) { return GetImage(myItems.FindIndex(p => p.Key == key), ImageSize); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An HTML/CSS template the suite renders items with: kept as text, not rendered here.</summary>
    public partial class HtmlTemplate
    {
        public string Template { get; set; } = "";
        public string Styles { get; set; } = "";
        public void Set(string template, string styles) { Template = template; Styles = styles; }
    }

    public partial class ImageCollectionImageOptions
    {
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public string ImageKey { get; set; }
        public DevExpress.XtraEditors.ImageLocation Location { get; set; }
        public DevExpress.XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; } = -1;
        public System.Windows.Forms.Padding ImagePadding { get; set; }
        public ContentAlignment Alignment { get; set; }
        public DevExpress.XtraEditors.SvgImageSizeMode SvgImageSizeMode { get; set; }
    }

    /// <summary>The image of a group's caption: where it stands beside the text.</summary>
    public partial class GroupCaptionImageOptions : ImageCollectionImageOptions { public new GroupElementLocation Location { get; set; } }

    public partial class ToolTipItem
    {
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public string Text { get; set; }
        Font myFont;
        /// <summary>The item's font: the one set, else its appearance's.</summary>
        public Font Font { get { return myFont ?? Appearance.Font; } set { myFont = value; } }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public partial class ToolTipTitleItem : ToolTipItem { }
    public partial class ToolTipSeparatorItem : ToolTipItem { }
    public partial class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipSeparatorItem AddSeparator() { var s = new ToolTipSeparatorItem(); Add(s); return s; }
    }
    public partial class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        /// <summary>
        /// Only the title and contents text is used. Their images, fonts and appearances are
        /// dropped, whereas the suite carries them into the tooltip's items.
        /// </summary>
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(new ToolTipTitleItem { Text = args.Title.Text });
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(new ToolTipItem { Text = args.Contents.Text });
        }
    }
    public partial class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public partial class KeyShortcut
    {
        public KeyShortcut() { }
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut();
    }

    public partial class WaitCursor : IDisposable { public void Dispose() { } }
}

namespace DevExpress.Utils.Colors
{
    public static partial class DXSkinColorHelper
    {
        /// <summary>The colour as the active skin shows it: with no skins, the colour itself.</summary>
        public static Color GetDXSkinColor(Color color) { return color; }
        public static Color GetDXSkinColor(Color color, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return color; }
        public static Color GetDXSkinColor(Color color, string skinName, string paletteName) { return color; }
    }
}

namespace DevExpress.Utils
{
    public partial class HyperlinkClickEventArgs : EventArgs { public string Link { get; set; } public string Text { get; set; } }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Shows a menu over a control: the DXPopupMenu as a context menu strip.</summary>
    public static partial class MenuManagerHelper
    {
        /// <summary>
        /// The lookAndFeel and menuManager arguments are ignored, and the items always show in a
        /// plain WinForms ContextMenuStrip. The suite uses a given menu manager to show a skinned
        /// popup.
        /// </summary>
        public static void ShowMenu(DXPopupMenu menu, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, object menuManager, System.Windows.Forms.Control control, Point position)
        {
            var strip = new System.Windows.Forms.ContextMenuStrip();
            foreach (var item in menu.Items) { var i = item; var t = new System.Windows.Forms.ToolStripMenuItem(i.Caption) { Enabled = i.Enabled, Visible = i.Visible }; t.Click += (s, e) => i.PerformClick(); strip.Items.Add(t); }
            strip.Show(control, position);
        }
    }
}

namespace DevExpress.Utils.Win
{
    public partial interface IPopupControl { System.Windows.Forms.Control PopupWindow { get; } }
}

namespace DevExpress.Utils.CommonDialogs
{
    public enum FolderBrowserDialogStyle { Default, Compact, Wide, SelectedPath }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing context handed to custom-draw handlers; nothing in the stand-in raises them.</summary>
    public partial class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
        public void Dispose() { }
    }
    public partial class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
    }
    public partial class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    /// <summary>Borrows a Graphics for measuring text.</summary>
    public partial class GraphicsInfo
    {
        Bitmap myBitmap;
        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public void AddGraphics(Graphics g)
        {
            if (g == null) { myBitmap = new Bitmap(1, 1); g = Graphics.FromImage(myBitmap); }
            Graphics = g; Cache = new GraphicsCache(g);
        }
        public void ReleaseGraphics() { if (myBitmap != null) { Graphics.Dispose(); myBitmap.Dispose(); myBitmap = null; } Graphics = null; Cache = null; }
    }
    public partial class DrawElementInfoCollection
    {
        /// <summary>
        /// This always gives an empty size, where the suite measures the elements.
        /// </summary>
        public Size CalcMinSize(Graphics g, ref bool finalFixed) { return Size.Empty; }
    }
    public partial class HeaderObjectPainter
    {
        /// <summary>
        /// The client rectangle comes back unchanged, while the suite adds the header's borders to
        /// it.
        /// </summary>
        public Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>System colours as a skin paints them: with no skins here, the system colour itself.</summary>
    public static partial class LookAndFeelHelper
    {
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color systemColor) { return systemColor; }
    }

    /// <summary>The skin's named colours: with no skins here, each is a fixed plain colour.</summary>
    public static partial class DXSkinColors
    {
        public static partial class FillColors
        {
            public static Color Primary { get { return Color.FromArgb(0, 120, 215); } }
            public static Color Success { get { return Color.FromArgb(16, 124, 16); } }
            public static Color Warning { get { return Color.FromArgb(255, 185, 0); } }
            public static Color Danger { get { return Color.FromArgb(232, 17, 35); } }
            public static Color Question { get { return Color.FromArgb(0, 99, 177); } }
        }
        public static partial class ForeColors
        {
            public static Color Critical { get { return Color.FromArgb(232, 17, 35); } }
            public static Color Warning { get { return Color.FromArgb(202, 80, 16); } }
            public static Color Information { get { return Color.FromArgb(0, 120, 215); } }
            public static Color Question { get { return Color.FromArgb(0, 99, 177); } }
            public static Color WindowText { get { return SystemColors.WindowText; } }
            public static Color DisabledText { get { return SystemColors.GrayText; } }
        }
    }
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        /// <summary>
        /// ActiveSkinName and ActiveLookAndFeel ignore UseDefaultLookAndFeel. When that flag is
        /// true, the suite takes them from the default look and feel.
        /// </summary>
        public string ActiveSkinName { get { return SkinName; } }
        /// <summary>The look and feel in force: this one (no parent look and feel here).</summary>
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
        public string ActiveSvgPaletteName { get; set; } = "";
        public event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Images
{
    using System.Drawing;
    /// <summary>The suite's built-in image library is not shipped: each image asked for is a blank placeholder of the
    /// size its name gives (..._32x32.png -> 32x32, else 16x16).</summary>
    public partial class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        public Image GetImage(string path)
        {
            int size = path != null && path.Contains("32x32") ? 32 : 16;
            return new Bitmap(size, size);
        }
    }
}
