namespace BriveVan.Producao.Painel_OS_Interna {
  partial class uscPainel_Relogio {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.gaugeControl_Relogio = new DevExpress.XtraGauges.Win.GaugeControl();
      this.digitalGauge_Relogio = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
      this.digitalBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
      this.timer_Relogio = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.digitalGauge_Relogio)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).BeginInit();
      this.SuspendLayout();
      // 
      // gaugeControl_Relogio
      // 
      this.gaugeControl_Relogio.BackColor = System.Drawing.Color.Transparent;
      this.gaugeControl_Relogio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gaugeControl_Relogio.Dock = System.Windows.Forms.DockStyle.Right;
      this.gaugeControl_Relogio.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.digitalGauge_Relogio});
      this.gaugeControl_Relogio.Location = new System.Drawing.Point(2, 0);
      this.gaugeControl_Relogio.Name = "gaugeControl_Relogio";
      this.gaugeControl_Relogio.Size = new System.Drawing.Size(488, 90);
      this.gaugeControl_Relogio.TabIndex = 2;
      // 
      // digitalGauge_Relogio
      // 
      this.digitalGauge_Relogio.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#0D8097");
      this.digitalGauge_Relogio.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#02F0F7");
      this.digitalGauge_Relogio.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent[] {
            this.digitalBackgroundLayerComponent1});
      this.digitalGauge_Relogio.Bounds = new System.Drawing.Rectangle(6, 6, 476, 78);
      this.digitalGauge_Relogio.DigitCount = 12;
      this.digitalGauge_Relogio.Name = "digitalGauge_Relogio";
      this.digitalGauge_Relogio.Padding = new DevExpress.XtraGauges.Core.Base.TextSpacing(26, 20, 26, 20);
      this.digitalGauge_Relogio.Text = "00/00 00:00:00";
      // 
      // digitalBackgroundLayerComponent1
      // 
      this.digitalBackgroundLayerComponent1.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(601.55F, 99.9625F);
      this.digitalBackgroundLayerComponent1.Name = "digitalBackgroundLayerComponent1";
      this.digitalBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Shape7SegmentHeavyItalic;
      this.digitalBackgroundLayerComponent1.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(26F, 0F);
      this.digitalBackgroundLayerComponent1.ZOrder = 1000;
      // 
      // timer_Relogio
      // 
      this.timer_Relogio.Interval = 1000;
      // 
      // uscPainel_Relogio
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gaugeControl_Relogio);
      this.Name = "uscPainel_Relogio";
      this.Size = new System.Drawing.Size(490, 90);
      ((System.ComponentModel.ISupportInitialize)(this.digitalGauge_Relogio)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraGauges.Win.GaugeControl gaugeControl_Relogio;
    private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge_Relogio;
    private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
    private System.Windows.Forms.Timer timer_Relogio;
  }
}
