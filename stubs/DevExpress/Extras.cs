// Stand-in for further parts of the DevExpress suite (not the real suite) that the screens'
// Designer files create: format rules, SVG images, banded grid, accordion, tree list, docking,
// fluent forms, nav bar, tile view, charts, step progress bar and table layout. Each is a plain
// WinForms control or a holder of the settings the screens give it; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Data
{
    public enum SummaryMode { AllRows, Selection, Mixed, Footer }
}

namespace DevExpress.Data.Mask
{
    public partial class TimeOnlyMaskManager { }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture: kept as given, not drawn.</summary>
    public partial class SvgImage
    {
        public SvgImage() { }
        public SvgImage(System.IO.Stream stream) { using (var r = new System.IO.StreamReader(stream)) Source = r.ReadToEnd(); }
        public string Source { get; private set; }
        /// <summary>An SVG picture from the bytes of its file (as the resource classes hold it).</summary>
        public static implicit operator SvgImage(byte[] data) { return data == null ? null : new SvgImage { Source = System.Text.Encoding.UTF8.GetString(data) }; }
        internal static SvgImage FromUri(string uri) { return new SvgImage { Source = uri }; }
        public static SvgImage FromFile(string path) { return new SvgImage { Source = System.IO.File.ReadAllText(path) }; }
        public static SvgImage FromStream(System.IO.Stream stream) { return new SvgImage(stream); }
        public Image Render(object palette) { return null; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, MiddleCenter, Stretch, Squeeze, ZoomInside, ZoomOutside, FallbackThenCenter, BestFit }
}

namespace DevExpress.Utils.Animation
{
    public partial class SlideFadeTransition { public object Parameters { get; set; } }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A format rule that applies an appearance when an expression holds.</summary>
    public partial class FormatConditionRuleExpression
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Expression { get; set; } = "";
        public string PredefinedName { get; set; }
    }
    /// <summary>A format rule that applies an appearance when a value meets a condition.</summary>
    public partial class FormatConditionRuleValue
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public string Expression { get; set; }
        public string PredefinedName { get; set; }
    }

    public partial class StepProgressBarItem : Component
    {
        public StepProgressBarItem() { }
        public StepProgressBarItemState State { get; set; }
        public StepProgressBarItemOptions ContentBlock1 { get; } = new StepProgressBarItemOptions();
        public StepProgressBarItemOptions ContentBlock2 { get; } = new StepProgressBarItemOptions();
        public string Name { get; set; }
        public int Progress { get; set; }
    }
    public partial class StepProgressBarItemOptions
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public StepProgressBarItemAppearance Appearance { get; } = new StepProgressBarItemAppearance();
        public StepProgressBarIndicatorOptions Indicator { get; } = new StepProgressBarIndicatorOptions();
    }
    public partial class StepProgressBarItemAppearance : AppearanceObject
    {
        public AppearanceObject DescriptionActive { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject CaptionActive { get; } = new AppearanceObject();
        public AppearanceObject CaptionInactive { get; } = new AppearanceObject();
    }
    public partial class StepProgressBarIndicatorOptions
    {
        public ImageCollectionImageOptions ActiveStateImageOptions { get; } = new ImageCollectionImageOptions();
        public ImageCollectionImageOptions InactiveStateImageOptions { get; } = new ImageCollectionImageOptions();
        public int Width { get; set; }
    }
    /// <summary>Steps of a process; SelectedItemIndex marks the step reached.</summary>
    public partial class StepProgressBar : Panel, ISupportInitialize
    {
        public List<StepProgressBarItem> Items { get; } = new List<StepProgressBarItem>();
        public int SelectedItemIndex { get; set; } = -1;
        public Orientation Orientation { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public StepProgressBarItemOptions ItemOptions { get; } = new StepProgressBarItemOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        /// <summary>The steps are not drawn one by one here: nothing to scroll.</summary>
        public void ScrollToItem(StepProgressBarItem item) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public partial class TableColumnDefinition
    {
        public TableColumnDefinition() { }
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }
    public partial class TableRowDefinition
    {
        public TableRowDefinition() { }
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }
    public partial class TableDefinitionLength
    {
        public double Value { get; set; }
        public TableDefinitionLengthType Type { get; set; }
    }
    public enum TableDefinitionLengthType { Pixel, Star, Auto }
    public partial class TableSpan
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButtonImageOptions : ImageCollectionImageOptions { public bool EnableTransparency { get; set; } = true; }
    public partial class BeforeShowMenuEventArgs : EventArgs { public BeforeShowMenuEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu) { Menu = menu; } public DevExpress.Utils.Menu.DXPopupMenu Menu { get; } }
    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

    /// <summary>Shows a list of images one at a time (a PictureBox on the current one).</summary>
    public partial class ImageSlider : PictureBox, ISupportInitialize
    {
        int myIndex = -1;
        public List<Image> Images { get; } = new List<Image>();
        public int CurrentImageIndex { get { return myIndex; } set { myIndex = value; Image = value >= 0 && value < Images.Count ? Images[value] : null; } }
        public Image CurrentImage { get { return Image; } }
        public DevExpress.Utils.Drawing.ImageLayoutMode LayoutMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
