// Stand-in for the chart, nav bar, tile/explorer/card views, splash screen, tabbed MDI, data layout,
// property grid and bar code parts of the DevExpress suite (not the real suite). Charts keep their
// series and points; nothing is drawn or printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, Line, StepLine, Spline, Area, StackedArea, Pie, Pie3D, Doughnut, Doughnut3D, Point, Bubble, Gantt, SideBySideGantt, RangeBar }
    public enum ChartAnimationMode { OnLoad, OnDataChanged, OnLoadAndDataChanged, Never }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime, TimeSpan }
    public partial class FillStyle { public FillMode FillMode { get; set; } }
    public partial class FillStyle2D : FillStyle { }
    public partial class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Color Color { get; set; }
        public FillStyle FillStyle { get; } = new FillStyle2D();
    }
    public partial class BarSeriesView : SeriesViewBase { public double BarWidth { get; set; } = 0.6; }
    public partial class SideBySideBarSeriesView : BarSeriesView { }
    public partial class LineStyle { public int Thickness { get; set; } = 1; }
    public partial class LineSeriesView : SeriesViewBase { public DefaultBoolean MarkerVisibility { get; set; } public Axis AxisY { get; set; } public LineStyle LineStyle { get; } = new LineStyle(); }
    public partial class TaskLinkOptions { public int ArrowHeight { get; set; } public int ArrowWidth { get; set; } }
    public partial class GanttSeriesView : BarSeriesView { public TaskLinkOptions LinkOptions { get; } = new TaskLinkOptions(); }
    public partial class StackedBarSeriesView : BarSeriesView { }
    public partial class SeriesBorder { public DefaultBoolean Visibility { get; set; } public Color Color { get; set; } public int Thickness { get; set; } = 1; }
    public partial class AreaSeriesView : SeriesViewBase { public byte Transparency { get; set; } public SeriesBorder Border { get; } = new SeriesBorder(); }
    public partial class StackedAreaSeriesView : AreaSeriesView { }
    public partial class PieSeriesView : SeriesViewBase { }
    public partial class DoughnutSeriesView : PieSeriesView { public int HoleRadiusPercent { get; set; } = 60; }
    public partial class SeriesPoint
    {
        public SeriesPoint() { }
        /// <summary>
        /// The argument is kept only as text (a number or date becomes a string in the current
        /// culture), unlike the DevExpress point, which also keeps numeric and date-time arguments,
        /// so those argument scales have nothing to order by in this stub.
        /// </summary>
        public SeriesPoint(object argument, params double[] values) { Argument = Convert.ToString(argument); Values = values; }
        public SeriesPoint(object argument, params object[] values) { Argument = Convert.ToString(argument); Values = Array.ConvertAll(values, v => Convert.ToDouble(v)); }
        public string Argument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public Color Color { get; set; }
        public object Tag { get; set; }
        /// <summary>The points this one depends on (Gantt task links).</summary>
        public List<SeriesPoint> Relations { get; } = new List<SeriesPoint>();
    }
    public partial class SeriesPointCollection : List<SeriesPoint> { }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public partial class PointOptions { public string Pattern { get; set; } }
    public partial class SeriesLabel { public string TextPattern { get; set; } public bool Visible { get; set; } public ResolveOverlappingMode ResolveOverlappingMode { get; set; } public PointOptions PointOptions { get; } = new PointOptions(); }
    public enum BarSeriesLabelPosition { Auto, Center, Top, TopInside, BottomInside }
    public partial class BarSeriesLabel : SeriesLabel { public BarSeriesLabelPosition Position { get; set; } }
    public partial class StackedBarSeriesLabel : BarSeriesLabel { }
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns, Radial, Tangential }
    public partial class PieSeriesLabel : SeriesLabel { public PieSeriesLabelPosition Position { get; set; } }
    public partial class ResolveOverlappingOptions { public bool AllowHide { get; set; } = true; public bool AllowRotate { get; set; } = true; public bool AllowStagger { get; set; } = true; }
    public partial class AxisLabel { public string TextPattern { get; set; } public int Angle { get; set; } public bool Visible { get; set; } = true; public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont; public ResolveOverlappingOptions ResolveOverlappingOptions { get; } = new ResolveOverlappingOptions(); }
    public partial class TopNOptions { public bool Enabled { get; set; } public int Count { get; set; } = 5; public bool ShowOthers { get; set; } }
    /// <summary>A series of a chart: its name, kind and points (or the fields read from its DataSource).</summary>
    public partial class Series : ISupportInitialize
    {
        public string ToolTipPointPattern { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public Series() { ViewType = ViewType.Bar; }
        public Series(string name, ViewType viewType) { Name = name; ViewType = viewType; }
        public string Name { get; set; }
        ViewType myViewType;
        /// <summary>Setting it gives the series a view and a label of that kind (the label keeps its pattern and visibility).</summary>
        public ViewType ViewType
        {
            get { return myViewType; }
            set
            {
                myViewType = value;
                switch (value)
                {
                    case ViewType.Bar: View = new SideBySideBarSeriesView(); Label = new BarSeriesLabel(); break;
                    case ViewType.StackedBar: case ViewType.FullStackedBar: case ViewType.SideBySideStackedBar: View = new StackedBarSeriesView(); Label = new StackedBarSeriesLabel(); break;
                    case ViewType.Line: case ViewType.StepLine: case ViewType.Spline: View = new LineSeriesView(); Label = new SeriesLabel(); break;
                    case ViewType.Area: View = new AreaSeriesView(); Label = new SeriesLabel(); break;
                    case ViewType.StackedArea: View = new StackedAreaSeriesView(); Label = new SeriesLabel(); break;
                    case ViewType.Pie: case ViewType.Pie3D: View = new PieSeriesView(); Label = new PieSeriesLabel(); break;
                    case ViewType.Doughnut: case ViewType.Doughnut3D: View = new DoughnutSeriesView(); Label = new PieSeriesLabel(); break;
                    case ViewType.Gantt: case ViewType.SideBySideGantt: case ViewType.RangeBar: View = new GanttSeriesView(); Label = new BarSeriesLabel(); break;
                    default: View = new SeriesViewBase(); Label = new SeriesLabel(); break;
                }
            }
        }
        public SeriesViewBase View { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public string LegendTextPattern { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        public bool Visible { get; set; } = true;
        public TopNOptions TopNOptions { get; } = new TopNOptions();
        public string CrosshairLabelPattern { get; set; }
        public PointOptions LegendPointOptions { get; } = new PointOptions();
        SeriesLabel myLabel;
        public SeriesLabel Label
        {
            get { return myLabel; }
            private set { if (myLabel != null) { value.TextPattern = myLabel.TextPattern; value.Visible = myLabel.Visible; value.ResolveOverlappingMode = myLabel.ResolveOverlappingMode; } myLabel = value; }
        }
        public void ChangeView(ViewType viewType) { ViewType = viewType; }
        public object Tag { get; set; }
    }
    public partial class SeriesCollection : List<Series>
    {
        public Series this[string name] { get { return Find(s => s.Name == name); } }
        public Series Add(string name, ViewType viewType) { var s = new Series(name, viewType); Add(s); return s; }
    }
    public partial class ChartTitle
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        /// <summary>Setting it sets Font to the same family and size.</summary>
        public DevExpress.Drawing.DXFont DXFont { get { return Font == null ? null : new DevExpress.Drawing.DXFont(Font.FontFamily.Name, Font.Size); } set { Font = value == null ? null : new Font(value.Name, value.Size); } }
        public Color TextColor { get; set; }
        public StringAlignment Alignment { get; set; }
        public bool Visible { get; set; } = true;
    }
    public partial class ChartTitleCollection : List<ChartTitle> { }
    public partial class Legend
    {
        public string Name { get; set; }
        public DefaultBoolean Visibility { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public bool Visible { get; set; } = true;
        public LegendDirection Direction { get; set; }
        public double MaxHorizontalPercentage { get; set; } = 100;
    }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum DateTimeGridAlignment { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public partial class ScaleGridOptionsBase { public double GridSpacing { get; set; } = 1; }
    public partial class DateTimeScaleOptions : ScaleGridOptionsBase { public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day; }
    public partial class AxisBase
    {
        public bool Interlaced { get; set; }
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
    }
    public partial class Axis2D : AxisBase
    {
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
    }
    public partial class Axis : Axis2D
    {
        public bool TitleVisible { get; set; }
        public bool ShowGridLines { get; set; }
        public bool AlwaysShowZeroLevel { get; set; }
        public bool Visible { get; set; } = true;
        public DefaultBoolean Visibility { get; set; }
        public string VisibleInPanesSerializable { get; set; }
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
        public List<ConstantLine> ConstantLines { get; } = new List<ConstantLine>();
    }
    public partial class NumericScaleOptions { public bool AutoGrid { get; set; } = true; }
    public partial class WholeAxisRange { public bool AlwaysShowZeroLevel { get; set; } public double SideMarginsValue { get; set; } }
    public partial class SecondaryAxisY : Axis { public SecondaryAxisY() { } public SecondaryAxisY(string name) { Name = name; } public string Name { get; set; } }
    public partial class AxisTitle { public string Text { get; set; } public DefaultBoolean Visibility { get; set; } public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont; public StringAlignment Alignment { get; set; } public DefaultBoolean EnableAntialiasing { get; set; } }
    public partial class Diagram : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public partial class XYDiagram2D : Diagram { }
    public partial class XYDiagram : XYDiagram2D
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public List<SecondaryAxisY> SecondaryAxesY { get; } = new List<SecondaryAxisY>();
        public bool Rotated { get; set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYZooming { get; set; }
    }
    public partial class GanttDiagram : XYDiagram { }
    public enum ConstantLineTitleAlignment { Near, Center, Far }
    public partial class ConstantLineTitle { public string Text { get; set; } public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont; public ConstantLineTitleAlignment Alignment { get; set; } public bool Visible { get; set; } = true; }
    public partial class ConstantLine { public ConstantLine() { } public ConstantLine(string name) { Name = name; } public ConstantLine(string name, object value) { Name = name; AxisValue = value; } public string Name { get; set; } public object AxisValue { get; set; } public Color Color { get; set; } public ConstantLineTitle Title { get; } = new ConstantLineTitle(); }

    /// <summary>A chart: a plain control that keeps its series, titles, legend and diagram.</summary>
    public partial class ChartBorderOptions { public DefaultBoolean Visibility { get; set; } }
    public partial class ChartEmptyText { public string Text { get; set; } }
    public enum ElementSelectionMode { None, Single, Multiple, Extended }
    public enum SeriesSelectionMode { Series, Point, Argument }
    public partial class CustomDrawSeriesPointEventArgs : EventArgs { public CustomDrawSeriesPointEventArgs(SeriesPoint point) { SeriesPoint = point; } public SeriesPoint SeriesPoint { get; } public string LegendText { get; set; } public string LabelText { get; set; } }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
    public partial class HotTrackEventArgs : EventArgs { public HotTrackEventArgs(object element) { Object = element; } public object Object { get; } }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);
    public partial class ChartOptionsPrint { public DevExpress.XtraCharts.Printing.PrintSizeMode SizeMode { get; set; } }
    public partial class ChartControl : Control, ISupportInitialize, ICloneable
    {
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        public ChartControl() { Size = new Size(300, 200); }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get { return Series.ToArray(); } set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public Series SeriesTemplate { get; } = new Series();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public Legend Legend { get; } = new Legend();
        public Diagram Diagram { get; set; } = new XYDiagram();
        public object DataSource { get; set; }
        public ChartAnimationMode AnimationStartMode { get; set; }
        public Series GetSeriesByName(string name) { return Series[name]; }
        public ChartBorderOptions BorderOptions { get; } = new ChartBorderOptions();
        public ChartEmptyText EmptyChartText { get; } = new ChartEmptyText();
        public ElementSelectionMode SelectionMode { get; set; }
        public SeriesSelectionMode SeriesSelectionMode { get; set; }
        /// <summary>The elements selected (by SetObjectSelection: nothing is clicked, the chart is not drawn).</summary>
        public List<object> SelectedItems { get; } = new List<object>();
        public void SetObjectSelection(object element) { SelectedItems.Clear(); if (element != null) SelectedItems.Add(element); }
        /// <summary>Not raised: the chart is not drawn, so no point is drawn or clicked.</summary>
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event HotTrackEventHandler ObjectSelected;
        /// <summary>
        /// Does nothing in this stub: a series bound through DataSource and its data members never
        /// gets points from that data, unlike the DevExpress chart, which builds the points from
        /// the bound data when it refreshes.
        /// </summary>
        public void RefreshData() { }
        /// <summary>Keeps the chart's settings in the stream: its series with their points, as XML.</summary>
        public void SaveToStream(System.IO.Stream stream)
        {
            // Only the series name, kind and point arguments and values are written; titles,
            // legend, diagram, axes and view settings are not, unlike the DevExpress chart, which
            // writes its whole layout to the stream.
            var x = new System.Xml.Linq.XElement("Chart");
            foreach (var s in Series) { var e = new System.Xml.Linq.XElement("Series", new System.Xml.Linq.XAttribute("Name", s.Name ?? ""), new System.Xml.Linq.XAttribute("ViewType", s.ViewType)); foreach (var p in s.Points) e.Add(new System.Xml.Linq.XElement("Point", new System.Xml.Linq.XAttribute("Argument", p.Argument ?? ""), string.Join(";", Array.ConvertAll(p.Values, v => v.ToString("R", System.Globalization.CultureInfo.InvariantCulture))))); x.Add(e); }
            x.Save(stream);
        }
        /// <summary>Takes back the series and points that SaveToStream wrote.</summary>
        public void LoadFromStream(System.IO.Stream stream)
        {
            var x = System.Xml.Linq.XElement.Load(stream);
            // Only the series are replaced here; titles, legend and diagram keep whatever they had
            // before the load, unlike the DevExpress chart, which restores its whole saved layout.
            Series.Clear();
            foreach (var e in x.Elements("Series"))
            {
                var s = new Series((string)e.Attribute("Name"), (ViewType)Enum.Parse(typeof(ViewType), (string)e.Attribute("ViewType")));
                foreach (var p in e.Elements("Point"))
                    s.Points.Add(new SeriesPoint((string)p.Attribute("Argument"), Array.ConvertAll(p.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture))));
                Series.Add(s);
            }
        }
        /// <summary>
        /// Both previews are empty in this stub, unlike the DevExpress chart, which opens a print
        /// preview window; nothing is shown and the call returns at once.
        /// </summary>
        public void ShowRibbonPrintPreview() { }
        public void ShowPrintPreview() { }
        /// <summary>The chart is not drawn here: the picture is blank, of the chart's size.</summary>
        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format) { using (var b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height))) b.Save(path, format); }
        public void ExportToImage(System.IO.Stream stream, DevExpress.Drawing.DXImageFormat format) { using (var b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height))) b.Save(stream, format.ToImageFormat()); }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>A separate chart of the same size and data source, with copies of the titles and of the series (name,
        /// kind, data fields, points), and its own legend and diagram (of the same kind) set as this chart's: changing the
        /// copy leaves this chart as it is.</summary>
        public object Clone()
        {
            var copy = new ChartControl { Size = Size, DataSource = DataSource, Diagram = Diagram == null ? null : (Diagram)Activator.CreateInstance(Diagram.GetType()) };
            foreach (var t in Titles) copy.Titles.Add(new ChartTitle { Text = t.Text, Font = t.Font, TextColor = t.TextColor, Alignment = t.Alignment, Visible = t.Visible });
            foreach (var s in Series)
            {
                var c = new Series(s.Name, s.ViewType) { DataSource = s.DataSource, ArgumentDataMember = s.ArgumentDataMember, ArgumentScaleType = s.ArgumentScaleType, ValueScaleType = s.ValueScaleType, LegendTextPattern = s.LegendTextPattern, LabelsVisibility = s.LabelsVisibility, Visible = s.Visible };
                c.ValueDataMembers.AddRange(s.ValueDataMembers);
                foreach (var p in s.Points) c.Points.Add(new SeriesPoint(p.Argument, (double[])p.Values.Clone()) { Color = p.Color, Tag = p.Tag });
                copy.Series.Add(c);
            }
            copy.Legend.Name = Legend.Name; copy.Legend.Visibility = Legend.Visibility; copy.Legend.Visible = Legend.Visible; copy.Legend.Direction = Legend.Direction;
            copy.Legend.AlignmentHorizontal = Legend.AlignmentHorizontal; copy.Legend.AlignmentVertical = Legend.AlignmentVertical; copy.Legend.MaxHorizontalPercentage = Legend.MaxHorizontalPercentage;
            if (Diagram is XYDiagram xy) { var cxy = (XYDiagram)copy.Diagram; cxy.Rotated = xy.Rotated; cxy.AxisX.Label.Visible = xy.AxisX.Label.Visible; cxy.AxisY.Label.Visible = xy.AxisY.Label.Visible; }
            return copy;
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, ControlContainer }
    public partial class NavBarItemLink { public NavBarItemLink(NavBarItem item) { Item = item; } public NavBarItem Item { get; } }
    public partial class NavBarLinkEventArgs : EventArgs { public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; } public NavBarItemLink Link { get; } }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public partial class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
    }
    public partial class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
    }
    public partial class NavBarGroupControlContainer : Panel { }
    public partial class NavBarGroup : Component
    {
        public NavBarGroup() { }
        public NavBarGroup(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Expanded { get; set; }
        public bool Visible { get; set; } = true;
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarItemLinkCollection ItemLinks { get; } = new NavBarItemLinkCollection();
        public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
    }
    /// <summary>The navigation pane's options: the width of the expanded pane.</summary>
    public partial class NavPaneOptions { public int ExpandedWidth { get; set; } }
    /// <summary>The nav bar: groups of items; LinkClicked is raised by a click on an item link.</summary>
    public partial class NavBarControl : Panel, ISupportInitialize
    {
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public event NavBarLinkEventHandler LinkClicked;
        public void PerformClick(NavBarItemLink link) { link.Item.RaiseLinkClicked(link); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public enum HighlightFocusedTileStyle { Default, None, Border, RectangularBorder, Content }
    public enum TileViewLayoutMode { Default, List, Kanban }
    public partial class TileViewItemElement
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }
        public string Text { get; set; }
        public DevExpress.XtraEditors.TileItemAppearances Appearance { get; } = new DevExpress.XtraEditors.TileItemAppearances();
        public DevExpress.XtraEditors.TileItemElementImageOptions ImageOptions { get; } = new DevExpress.XtraEditors.TileItemElementImageOptions();
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public DevExpress.XtraEditors.TileItemContentAlignment TextAlignment { get; set; }
        public Point TextLocation { get; set; }
        public Image Image { get; set; }
    }
    public partial class TileViewOptionsTiles
    {
        public Size ItemSize { get; set; }
        public TileViewLayoutMode LayoutMode { get; set; }
        public HighlightFocusedTileStyle HighlightFocusedTileStyle { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
        public int IndentBetweenItems { get; set; }
        public Orientation Orientation { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int IndentBetweenGroups { get; set; }
        public System.Windows.Forms.Padding GroupTextPadding { get; set; }
    }
    public partial class TileViewOptionsHtmlTemplate { public bool ItemAutoHeight { get; set; } }
    public partial class TileViewHtmlElementMouseEventArgs : EventArgs
    {
        public TileViewHtmlElementMouseEventArgs(int rowHandle, object row, string elementId, System.Windows.Forms.MouseEventArgs mouseArgs, IEnumerable<string> parentIds)
        { RowHandle = rowHandle; Row = row; ElementId = elementId; MouseArgs = mouseArgs; myParentIds = new List<string>(parentIds ?? new string[0]); }
        readonly List<string> myParentIds;
        public int RowHandle { get; }
        public object Row { get; }
        public string ElementId { get; }
        public System.Windows.Forms.MouseEventArgs MouseArgs { get; }
        /// <summary>Whether an element enclosing the one clicked has this id.</summary>
        public bool ParentHasId(string id) { return myParentIds.Contains(id); }
    }
    public delegate void TileViewHtmlElementMouseEventHandler(object sender, TileViewHtmlElementMouseEventArgs e);
    public partial class TileView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        /// <summary>Tiles are not drawn here: as the grid view does, a point is taken to be on the focused tile.</summary>
        public DevExpress.XtraGrid.Views.Tile.ViewInfo.TileViewHitInfo CalcHitInfo(Point point) { return new DevExpress.XtraGrid.Views.Tile.ViewInfo.TileViewHitInfo { RowHandle = FocusedRowHandle }; }
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public List<DevExpress.XtraEditors.TableLayout.TableColumnDefinition> TileColumns { get; } = new List<DevExpress.XtraEditors.TableLayout.TableColumnDefinition>();
        public List<DevExpress.XtraEditors.TableLayout.TableRowDefinition> TileRows { get; } = new List<DevExpress.XtraEditors.TableLayout.TableRowDefinition>();
        public List<DevExpress.XtraEditors.TableLayout.TableSpan> TileSpans { get; } = new List<DevExpress.XtraEditors.TableLayout.TableSpan>();
        public TileViewOptionsHtmlTemplate OptionsHtmlTemplate { get; } = new TileViewOptionsHtmlTemplate();
        public DevExpress.Utils.HtmlTemplate TileHtmlTemplate { get; } = new DevExpress.Utils.HtmlTemplate();
        /// <summary>A click on an element of a tile's HTML template (not raised here: templates are not rendered).</summary>
        public event TileViewHtmlElementMouseEventHandler HtmlElementMouseClick;
        public void MakeRowVisible(int rowHandle) { }
        public DevExpress.XtraGrid.Views.Grid.GridViewAppearances Appearance { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearances();
    }
}

namespace DevExpress.XtraEditors
{
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, StretchHorizontal, StretchVertical, ZoomInside, ZoomOutside, Squeeze }
    public partial class TileItemElementImageOptions : ImageCollectionImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public partial class TileItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Selected { get; } = new AppearanceObject(); }
    public partial class TileItem : Component
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public TileItemSize ItemSize { get; set; }
        public Image BackgroundImage { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public List<object> Frames { get; } = new List<object>();
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public TileItemContentAlignment BackgroundImageAlignment { get; set; }
        public TileItemImageScaleMode BackgroundImageScaleMode { get; set; }
        public TileItemContentShowMode TextShowMode { get; set; }
        public event TileItemClickEventHandler ItemClick;
        /// <summary>Not raised: the tiles are not drawn, so none is clicked.</summary>
        public event TileItemClickEventHandler ItemDoubleClick;
    }
    public enum TileItemContentShowMode { Default, Always, Hover }
    public enum TileControlImageToTextAlignment { None, Left, Top, Right, Bottom }
    public enum TileItemContentAnimationType { Default, Fade, SegmentedFade, RandomSegmentedFade, ScrollTop, ScrollDown, ScrollLeft, ScrollRight }
    /// <summary>A text or picture shown on a tile, at an alignment or a location.</summary>
    public partial class TileItemElement
    {
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Point TextLocation { get; set; }
        public Image Image { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public bool AnimateImage { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
    }
    /// <summary>One of the faces a tile shows in turn, every Interval milliseconds.</summary>
    public partial class TileItemFrame
    {
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public TileItemContentAnimationType Animation { get; set; }
        public int Interval { get; set; }
        public Image Image { get; set; }
        public bool AnimateImage { get; set; }
    }
    public partial class TileGroup : Component
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public List<TileItem> Items { get; } = new List<TileItem>();
    }
    public enum TileControlScrollMode { Default, ScrollBar, ScrollButtons, None }
    public partial class TileItemEventArgs : EventArgs { public TileItemEventArgs(TileItem item) { Item = item; } public TileItem Item { get; } }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);
    public partial class TileControl : Panel, ISupportInitialize
    {
        public List<object> Groups { get; } = new List<object>();
        public Orientation Orientation { get; set; }
        public TileControlScrollMode ScrollMode { get; set; }
        public bool ShowGroupText { get; set; } = true;
        public bool AnimateArrival { get; set; } = true;
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    public enum WinExplorerViewStyle { Default, ExtraLarge, Large, Medium, Small, List, Tiles, Content }
    public partial class WinExplorerViewColumns
    {
        public DevExpress.XtraGrid.Columns.GridColumn TextColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn DescriptionColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn GroupColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn ExtraLargeImageColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn LargeImageColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn MediumImageColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn SmallImageColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn SmallImageIndexColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn MediumImageIndexColumn { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn LargeImageIndexColumn { get; set; }
    }
    public enum IconItemSelectionMode { Default, Click, Press, Ctrl, MultiSelect }
    public partial class WinExplorerViewOptionsView { public WinExplorerViewStyle Style { get; set; } public bool ShowCheckBoxes { get; set; } public bool ShowExpandCollapseButtons { get; set; } public bool ShowViewCaption { get; set; } public DevExpress.Utils.Drawing.ImageLayoutMode ImageLayoutMode { get; set; } }
    public partial class WinExplorerViewAppearances
    {
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionNormal { get; } = new AppearanceObject();
        public AppearanceObject GroupNormal { get; } = new AppearanceObject();
    }
    public partial class WinExplorerView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public WinExplorerViewColumns ColumnSet { get; } = new WinExplorerViewColumns();
        public WinExplorerViewOptionsView OptionsView { get; } = new WinExplorerViewOptionsView();
        public WinExplorerViewAppearances Appearance { get; } = new WinExplorerViewAppearances();
        public object SmallImages { get; set; }
        public object MediumImages { get; set; }
        public object LargeImages { get; set; }
        public object ExtraLargeImages { get; set; }
        public int GroupCount { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>The buttons added to the find panel (kept; the panel is not drawn).</summary>
        public FindPanelItemCollection FindPanelItems { get; } = new FindPanelItemCollection();
        /// <summary>A double click on the grid opens the focused item.</summary>
        public event WinExplorerViewItemDoubleClickEventHandler ItemDoubleClick;
        /// <summary>Asks for a row's picture when the item is drawn (not raised: nothing is drawn).</summary>
        public event DevExpress.Utils.ThumbnailImageEventHandler GetThumbnailImage;
        internal override void RaiseDoubleClick(EventArgs e)
        {
            base.RaiseDoubleClick(e);
            if (FocusedRowHandle < 0 || ItemDoubleClick == null) return;
            var text = ColumnSet.TextColumn == null ? null : Convert.ToString(GetRowCellValue(FocusedRowHandle, ColumnSet.TextColumn));
            ItemDoubleClick(this, new WinExplorerViewItemDoubleClickEventArgs(new WinExplorerItemViewInfo(FocusedRowHandle, text), e as MouseEventArgs));
        }
    }
    public partial class WinExplorerItemViewInfo
    {
        internal WinExplorerItemViewInfo(int rowHandle, string text) { RowHandle = rowHandle; Text = text; }
        public int RowHandle { get; }
        public string Text { get; }
    }
    public partial class WinExplorerViewItemDoubleClickEventArgs : EventArgs
    {
        public WinExplorerViewItemDoubleClickEventArgs(WinExplorerItemViewInfo itemInfo, MouseEventArgs mouseInfo) { ItemInfo = itemInfo; MouseInfo = mouseInfo; }
        public WinExplorerItemViewInfo ItemInfo { get; }
        public MouseEventArgs MouseInfo { get; }
    }
    public delegate void WinExplorerViewItemDoubleClickEventHandler(object sender, WinExplorerViewItemDoubleClickEventArgs e);
    public partial class FindPanelItemCollection : List<Control>
    {
        /// <summary>Adds a check button; the handler runs when it is checked or unchecked.</summary>
        public DevExpress.XtraEditors.CheckButton AddCheckButton(string name, string text, bool isChecked, EventHandler checkedChanged)
        {
            var b = new DevExpress.XtraEditors.CheckButton { Name = name, Text = text, Checked = isChecked };
            if (checkedChanged != null) b.CheckedChanged += checkedChanged;
            Add(b); return b;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public partial class CardView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public int CardWidth { get; set; } = 200;
        public int FocusedCardTopFieldIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
}

namespace DevExpress.XtraSplashScreen
{
    public partial interface IOverlaySplashScreenHandle : IDisposable { void Close(); }
    /// <summary>The wait form given to the constructor is shown over its parent (on the caller's thread, not animated);
    /// splash and overlay forms are not shown.</summary>
    public partial class SplashScreenManager : Component
    {
        class Handle : IOverlaySplashScreenHandle { public void Close() { } public void Dispose() { } }
        readonly Form myParent;
        readonly Type myWaitFormType;
        Form myWaitForm;
        public SplashScreenManager() { }
        public SplashScreenManager(Form parent, Type splashFormType, bool useFadeIn, bool useFadeOut) { myParent = parent; myWaitFormType = splashFormType; }
        public static SplashScreenManager Default { get; private set; }
        public bool IsSplashFormVisible { get { return myWaitForm != null; } }
        public int ClosingDelay { get; set; } = 500;
        public void ShowWaitForm()
        {
            if (myWaitForm != null || myWaitFormType == null) return;
            myWaitForm = (Form)Activator.CreateInstance(myWaitFormType);
            myWaitForm.Show(myParent);
            Default = this;
        }
        public void CloseWaitForm()
        {
            if (myWaitForm == null) return;
            myWaitForm.Close(); myWaitForm.Dispose(); myWaitForm = null;
            if (Default == this) Default = null;
        }
        public static void ShowForm(Type type) { }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) { }
        public static void CloseForm() { }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed) { }
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner) { return new Handle(); }
        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) { }
        public void SetWaitFormDescription(string description) { (myWaitForm as DevExpress.XtraWaitForm.WaitForm)?.SetDescription(description); }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>Shows an MDI parent's children as tabs: the pages follow the children.</summary>
    public partial class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Setting it only stores the form in this stub: no tab pages are made for the parent's
        /// children and MouseDown is never raised, unlike the DevExpress manager, which shows the
        /// MDI children as tabs.
        /// </summary>
        public Form MdiParent { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DevExpress.Utils.DefaultBoolean UseDocumentSelector { get; set; }
        public event MouseEventHandler MouseDown;
    }
}

namespace DevExpress.XtraDataLayout
{
    public partial class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        public object DataSource { get; set; }
        /// <summary>
        /// Empty in this stub: no layout items are made from the fields of DataSource, unlike the
        /// DevExpress control, which adds an editor for each field it finds.
        /// </summary>
        public void RetrieveFields() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class RowProperties { internal RowProperties(string fieldName, object value) { FieldName = fieldName; Value = value; } public string FieldName { get; } public object Value { get; } }
    public partial class BaseRow { internal BaseRow(string fieldName, object value) { Properties = new RowProperties(fieldName, value); } public RowProperties Properties { get; } }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public partial class GetCustomRowCellEditEventArgs : EventArgs
    {
        public GetCustomRowCellEditEventArgs(DevExpress.XtraVerticalGrid.Rows.BaseRow row) { Row = row; }
        public DevExpress.XtraVerticalGrid.Rows.BaseRow Row { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A property grid (WinForms PropertyGrid) over SelectedObject.</summary>
    public partial class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        public PropertyGridControl()
        {
            SelectedGridItemChanged += (s, e) => FocusedRowChanged?.Invoke(this, EventArgs.Empty);
            PropertyValueChanged += (s, e) => CellValueChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>The row of the grid item selected (its property name in Properties.FieldName).</summary>
        public DevExpress.XtraVerticalGrid.Rows.BaseRow FocusedRow
        {
            // Each read builds a new row object, so two reads of the same focused property are
            // never the same reference, unlike the DevExpress property grid, whose rows are
            // lasting objects that can be compared by reference.
            get { var g = SelectedGridItem; return g?.PropertyDescriptor == null ? null : new DevExpress.XtraVerticalGrid.Rows.BaseRow(g.PropertyDescriptor.Name, g.Value); }
        }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public event EventHandler FocusedRowChanged;
        public event EventHandler CellValueChanged;
        /// <summary>Not raised: the WinForms property grid chooses its own editors.</summary>
        public event EventHandler<DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs> CustomRecordCellEdit;
        /// <summary>The property grid commits each value itself: nothing is pending.</summary>
        public void CloseEditor() { }
        public void RefreshAllProperties() { Refresh(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class PropertyDescriptionControl : Label
    {
        public PropertyGridControl PropertyGrid { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget { Xls, Xlsx, Pdf, Html, Mht, Rtf, Text, Csv, Image, Docx }
    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum PdfJpegImageQuality { Lowest, Low, Medium, High, Highest }
    public partial class ExportOptionsBase { }
    public partial class XlDocumentOptions { public string Author { get; set; } public string Title { get; set; } public string Application { get; set; } }
    public partial class XlsxExportOptions : ExportOptionsBase
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode mode) { TextExportMode = mode; }
        public bool RawDataMode { get; set; }
        public XlDocumentOptions DocumentOptions { get; } = new XlDocumentOptions();
        public string SheetName { get; set; }
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
        public XlsxExportMode ExportMode { get; set; }
    }
    public partial class PdfDocumentOptions { public string Author { get; set; } public string Title { get; set; } public string Subject { get; set; } }
    public partial class PdfExportOptions : ExportOptionsBase
    {
        public bool Compressed { get; set; }
        public PdfJpegImageQuality ImageQuality { get; set; }
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
    }
    public partial class ImageExportOptions : ExportOptionsBase { public DevExpress.Drawing.DXImageFormat Format { get; set; } }
    public enum TextExportMode { Value, Text }
    public partial class CsvExportOptions : ExportOptionsBase { public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8; public string Separator { get; set; } = ","; }
    public partial class TextExportOptions : ExportOptionsBase { public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8; public string Separator { get; set; } = "\t"; }
    public partial class HtmlExportOptions : ExportOptionsBase { public string CharacterSet { get; set; } = "UTF-8"; public bool RemoveSecondarySymbols { get; set; } }
    public partial class MhtExportOptions : HtmlExportOptions { }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum Code128Charset { CharsetAuto, CharsetA, CharsetB, CharsetC }
    public enum QRCodeVersion { AutoVersion, Version1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10, Version11, Version12, Version13, Version14, Version15, Version16, Version17, Version18, Version19, Version20, Version21, Version22, Version23, Version24, Version25, Version26, Version27, Version28, Version29, Version30, Version31, Version32, Version33, Version34, Version35, Version36, Version37, Version38, Version39, Version40 }
    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }
    public enum QRCodeCompactionMode { Numeric, AlphaNumeric, Byte }
    public enum MicroQRCodeVersion { AutoVersion, VersionM1, VersionM2, VersionM3, VersionM4 }
    public enum MicroQRCodeCompactionMode { Numeric, AlphaNumeric, Byte }
    public enum MicroQRCodeErrorCorrectionLevel { Auto, Detection, L, M, Q, D = Detection }
    public enum BarCodeOrientation { Normal, UpsideDown, RotateLeft, RotateRight }
    public partial class BarCodeGeneratorBase { public bool CalcCheckSum { get; set; } = true; }
    public partial class Code128Generator : BarCodeGeneratorBase { public Code128Charset CharacterSet { get; set; } public bool AddLeadingZero { get; set; } }
    public partial class QRCodeGenerator : BarCodeGeneratorBase { public QRCodeVersion Version { get; set; } public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } public QRCodeCompactionMode CompactionMode { get; set; } public bool IncludeQuietZone { get; set; } = true; }
    public partial class MicroQRCodeGenerator : BarCodeGeneratorBase { public MicroQRCodeVersion Version { get; set; } public MicroQRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } public MicroQRCodeCompactionMode CompactionMode { get; set; } public bool IncludeQuietZone { get; set; } = true; }
    public partial class Interleaved2of5Generator : BarCodeGeneratorBase { public float WideNarrowRatio { get; set; } = 3; }
    public partial class ITF14Generator : Interleaved2of5Generator { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The card-layout view; screens import its namespace.</summary>
    public partial class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView { }
}

namespace DevExpress.Drawing
{
    public partial class DXFont { public DXFont(string name, float size) { Name = name; Size = size; } public string Name { get; } public float Size { get; } }
    /// <summary>Picture formats named by export options.</summary>
    public partial class DXImageFormat
    {
        DXImageFormat(string name) { Name = name; }
        internal System.Drawing.Imaging.ImageFormat ToImageFormat()
        {
            // A name other than Jpeg, Bmp or Gif falls back to Png here, so the saved picture can
            // be in another format than the one asked for.
            return Name == "Jpeg" ? System.Drawing.Imaging.ImageFormat.Jpeg : Name == "Bmp" ? System.Drawing.Imaging.ImageFormat.Bmp : Name == "Gif" ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Png;
        }
        public static implicit operator DXImageFormat(System.Drawing.Imaging.ImageFormat format)
        {
            if (format == null) return null;
            if (format.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid) return Jpeg;
            if (format.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid) return Bmp;
            if (format.Guid == System.Drawing.Imaging.ImageFormat.Gif.Guid) return Gif;
            // Any other format, such as Tiff, becomes Png in this stub, unlike the DevExpress
            // type, which has a Tiff format of its own.
            return Png;
        }
        public string Name { get; }
        public static readonly DXImageFormat Png = new DXImageFormat("Png");
        public static readonly DXImageFormat Jpeg = new DXImageFormat("Jpeg");
        public static readonly DXImageFormat Bmp = new DXImageFormat("Bmp");
        public static readonly DXImageFormat Gif = new DXImageFormat("Gif");
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public partial class TileViewHitInfo { public int RowHandle { get; set; } = DevExpress.XtraGrid.Views.Base.ColumnView.InvalidRowHandle; public bool InItem { get { return RowHandle >= 0; } } }
}
