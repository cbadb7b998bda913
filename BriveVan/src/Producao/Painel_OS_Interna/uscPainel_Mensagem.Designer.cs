namespace BriveVan.Producao.Painel_OS_Interna {
  partial class uscPainel_Mensagem {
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
      this.timer_Mensagem = new System.Windows.Forms.Timer();
      this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
      this.digitalGauge8 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
      this.digitalBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
      ((System.ComponentModel.ISupportInitialize)(this.digitalGauge8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).BeginInit();
      this.SuspendLayout();
      // 
      // timer_Mensagem
      // 
      this.timer_Mensagem.Interval = 70;
      // 
      // gaugeControl1
      // 
      this.gaugeControl1.BackColor = System.Drawing.Color.Transparent;
      this.gaugeControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.digitalGauge8});
      this.gaugeControl1.Location = new System.Drawing.Point(0, 0);
      this.gaugeControl1.Name = "gaugeControl1";
      this.gaugeControl1.Size = new System.Drawing.Size(992, 110);
      this.gaugeControl1.TabIndex = 1;
      // 
      // digitalGauge8
      // 
      this.digitalGauge8.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#00FFFFFF");
      this.digitalGauge8.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:WhiteSmoke");
      this.digitalGauge8.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent[] {
            this.digitalBackgroundLayerComponent1});
      this.digitalGauge8.Bounds = new System.Drawing.Rectangle(6, 6, 980, 98);
      this.digitalGauge8.DigitCount = 60;
      this.digitalGauge8.DisplayMode = DevExpress.XtraGauges.Core.Model.DigitalGaugeDisplayMode.TruncateText;
      this.digitalGauge8.Name = "digitalGauge8";
      this.digitalGauge8.Padding = new DevExpress.XtraGauges.Core.Base.TextSpacing(26, 20, 26, 20);
      this.digitalGauge8.ProportionalStretch = false;
      this.digitalGauge8.Text = "MENSAGEM MENSAGEM MENSAGEM MENSAGEM";
      // 
      // digitalBackgroundLayerComponent1
      // 
      this.digitalBackgroundLayerComponent1.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(2906F, 124F);
      this.digitalBackgroundLayerComponent1.Name = "digitalBackgroundLayerComponent1";
      this.digitalBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Shape7Segment;
      this.digitalBackgroundLayerComponent1.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(26F, 0F);
      this.digitalBackgroundLayerComponent1.ZOrder = 1000;
      // 
      // uscPainel_Mensagem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gaugeControl1);
      this.Name = "uscPainel_Mensagem";
      this.Size = new System.Drawing.Size(992, 110);
      ((System.ComponentModel.ISupportInitialize)(this.digitalGauge8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
    private System.Windows.Forms.Timer timer_Mensagem;
    private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge8;
    private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
  }
}
