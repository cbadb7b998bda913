// Stand-in for DevExpress.XtraGauges (not the real suite): the digital gauges the screens use. The gauge control is
// a plain control that shows each digital gauge's Text in a label, in the "on" colour (cut to DigitCount characters
// when DisplayMode is TruncateText); the segment shapes and background layers are kept, not drawn.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge { string Name { get; } }
}

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
    public struct TextSpacing
    {
        public TextSpacing(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    /// <summary>A solid brush written as "Color:&lt;name or #AARRGGBB / #RRGGBB&gt;".</summary>
    public class SolidBrushObject
    {
        public SolidBrushObject(string description)
        {
            string s = (description ?? "").Trim();
            if (s.StartsWith("Color:", StringComparison.OrdinalIgnoreCase)) s = s.Substring(6).Trim();
            if (s.StartsWith("#"))
            {
                uint v = uint.Parse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                Color = s.Length == 7 ? Color.FromArgb(255, Color.FromArgb((int)v)) : Color.FromArgb((int)v);
            }
            else Color = Color.FromName(s);
        }
        public Color Color { get; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum DigitalBackgroundShapeSetType { Default, Style1, Style17, Shape7Segment, Shape7SegmentHeavyItalic, Shape14Segment }
    public enum DigitalGaugeDisplayMode { Default, TruncateText }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    using DevExpress.XtraGauges.Core.Base;
    using DevExpress.XtraGauges.Core.Model;

    public class DigitalGaugeAppearance { public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject ContentBrush { get; set; } }

    public class DigitalBackgroundLayerComponent : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public PointF2D TopLeft { get; set; }
        public PointF2D BottomRight { get; set; }
        public DigitalBackgroundShapeSetType ShapeType { get; set; }
        public int ZOrder { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A digital display of a text.</summary>
    public class DigitalGauge : Component, DevExpress.XtraGauges.Base.IGauge, ISupportInitialize
    {
        string myText = "";
        public string Name { get; set; }
        public DigitalGaugeAppearance AppearanceOn { get; } = new DigitalGaugeAppearance();
        public DigitalGaugeAppearance AppearanceOff { get; } = new DigitalGaugeAppearance();
        public System.Collections.Generic.List<DigitalBackgroundLayerComponent> BackgroundLayers { get; } = new System.Collections.Generic.List<DigitalBackgroundLayerComponent>();
        public Rectangle Bounds { get; set; }
        public int DigitCount { get; set; } = 5;
        public DigitalGaugeDisplayMode DisplayMode { get; set; }
        public TextSpacing Padding { get; set; }
        public bool ProportionalStretch { get; set; } = true;
        public string Text { get { return myText; } set { myText = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>The text shown: cut to DigitCount characters when DisplayMode is TruncateText.</summary>
        internal string ShownText { get { return DisplayMode == DigitalGaugeDisplayMode.TruncateText && myText.Length > DigitCount ? myText.Substring(0, DigitCount) : myText; } }
        internal event EventHandler Changed;
        public void BeginInit() { }
        public void EndInit() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Base;
    using DevExpress.XtraGauges.Win.Gauges.Digital;

    public class GaugeCollection : CollectionBase
    {
        internal GaugeControl Owner;
        public IGauge this[int index] { get { return (IGauge)List[index]; } }
        public int Add(IGauge gauge) { int i = List.Add(gauge); Owner.Show(gauge); return i; }
        public void AddRange(IGauge[] gauges) { foreach (var g in gauges) Add(g); }
    }

    /// <summary>Shows its digital gauges' texts, one label a gauge.</summary>
    public class GaugeControl : Control
    {
        public GaugeControl() { Gauges = new GaugeCollection { Owner = this }; }
        public GaugeCollection Gauges { get; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        internal void Show(IGauge gauge)
        {
            if (!(gauge is DigitalGauge d)) return;
            var label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, AutoEllipsis = true };
            Controls.Add(label);
            EventHandler update = (s, e) =>
            {
                label.Text = d.ShownText;
                if (d.AppearanceOn.ContentBrush != null) label.ForeColor = d.AppearanceOn.ContentBrush.Color;
                label.Font = new Font(FontFamily.GenericMonospace, Math.Max(8f, Height * 0.45f), FontStyle.Bold, GraphicsUnit.Pixel);
            };
            d.Changed += update;
            update(d, EventArgs.Empty);
        }
    }
}
