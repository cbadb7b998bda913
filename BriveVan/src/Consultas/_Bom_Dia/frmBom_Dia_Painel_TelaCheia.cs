/*
 * Shows one dashboard panel for a chosen period in a maximized window, with a live clock and an
 * optional timed reload. The caller sets Dashboard_ID, Data_Inicial and Data_Final, then calls
 * Carregar, which loads the dashboard object over a new connection, builds the panel and docks it
 * into the main host control. The constructor wires the handlers: the clock timer writes the
 * current date and time to the digital gauge each second. The check box starts or stops the
 * refresh timer, whose interval comes from the spin edit in minutes. The panel field is the state
 * shared between Carregar and the refresh tick.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;

namespace BriveVan.Consultas._Bom_Dia
{
    /// <summary>
    /// Maximized window that hosts the dashboard panel under a top bar with the clock, the auto
    /// refresh option and the close button.
    /// </summary>
    public class frmBom_Dia_Painel_TelaCheia : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read only by Carregar, so changing it after loading does not change the panel already
        /// shown.
        /// </summary>
        public int Dashboard_ID { get; set; }
        /// <summary>
        /// These dates are read by Carregar and again on every refresh tick, so changing them after
        /// loading changes the period of the next timed reload.
        /// </summary>
        public DateTime Data_Inicial { get; set; }
        public DateTime Data_Final { get; set; }

        /// <summary>
        /// Stays null until Carregar creates it, which keeps refresh ticks inert before loading.
        /// </summary>
        private uscBom_Dia_Painel myPainel;

        /// <summary>
        /// The placeholder takes the time as HH:mm:ss, so a load at 14:05:09 gives the title
        /// "Atualizado às 14:05:09".
        /// </summary>
        private const string cntMsg = "Atualizado às {0}";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl_Relogio;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge_Relogio;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        private System.Windows.Forms.Timer timer_Relogio;
        private System.Windows.Forms.Timer timer_Refresh;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Timer;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Minutos;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

        public frmBom_Dia_Painel_TelaCheia()
        {
            // This must come first because the next call and every handler below use controls that
            // it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Fechar ao clicar no botão Fechar
            simpleButton_Fechar.Click += (s, e) => base.Close();

            // Relógio em tempo real
            timer_Relogio.Tick += (s, ev) => {
                // Any error is swallowed so one failed update leaves the clock ticking.
                try { digitalGauge_Relogio.Text = DateTime.Now.ToString("dd/MM-HH:mm:ss"); }
                catch { }
            };

            // Refresh automático do painel
            timer_Refresh.Tick += (s, ev) => {
                // This uses the panel that Carregar creates; until it exists a tick does nothing.
                // It reloads with the same period that was set before loading.
                if (myPainel == null)
                    return;
                myPainel.Atualizar_Parametros_Periodo(Data_Inicial, Data_Final);
                this.Text = string.Format(cntMsg, DateTime.Now.ToString("HH:mm:ss"));
            };

            // CheckEdit de timer
            checkEdit_Timer.CheckedChanged += (s, e) => {
                if (checkEdit_Timer.Checked)
                {
                    // Minutes become milliseconds: the default 5 gives 5 * 60 * 1000 = 300000. The
                    // spin range of 1 to 120 keeps the largest value, 7200000, well inside int.
                    timer_Refresh.Interval = Convert.ToInt32(spinEdit_Minutos.Value) * 60 * 1000;
                    timer_Refresh.Start();
                }
                else
                    timer_Refresh.Stop();
            };

            // This applies a new minute count to the refresh timer whether or not auto refresh is
            // currently on.
            spinEdit_Minutos.EditValueChanged += (s, e) =>
                timer_Refresh.Interval = Convert.ToInt32(spinEdit_Minutos.Value) * 60 * 1000;
        }

        private void Inicializar_Componentes()
        {
            // The "treemap" image comes from the collection filled in InitializeComponent.
            this.CALTARIX_Ajustar_Icone(svgImageCollection["treemap"]);
            this.WindowState = FormWindowState.Maximized;

            // The clock runs from construction, independent of loading.
            timer_Relogio.Interval = 1000;
            timer_Relogio.Start();
        }

        /// <summary>
        /// Set Dashboard_ID, Data_Inicial and Data_Final before calling this. On any error the
        /// error is reported against this form and no panel is added.
        /// </summary>
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient myConn = null;
            try
            {
                // The connection string comes from the current logon.
                myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsDashboard objDashboard =
                    new BriveVan.Objetos.clsDashboard(Util.Sessao.Sessao_Atual, myConn);
                objDashboard.ID = this.Dashboard_ID;
                // The dashboard object is loaded before the panel exists, so the panel only ever
                // receives an already loaded object.
                objDashboard.Carregar();

                myPainel = new uscBom_Dia_Painel();
                myPainel.Dashboard = objDashboard;
                myPainel.Dock = DockStyle.Fill;
                // The panel is filled before it is added to the form, so it appears with its data
                // already in place.
                myPainel.Carregar(Data_Inicial, Data_Final);

                // The title records the time of this load. Each refresh tick overwrites it.
                this.Text = string.Format(cntMsg, DateTime.Now.ToString("HH:mm:ss"));
                xtraUserControl_Main.Controls.Add(myPainel);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro =
                    new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only when it is still open, whether loading succeeded
                // or failed.
                if (myConn != null && myConn.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConn.Fechar();
            }
        }

        /// <summary>
        /// The components container owns the SVG collection and both timers, so disposing it also
        /// disposes the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 39-pixel top bar docked to the top. It holds the clock gauge docked left, the
        /// auto refresh check box, a minute spin edit limited to 1 through 120 with a default of 5,
        /// its label, and the close button anchored top right. The host control docked Fill below
        /// the bar receives the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmBom_Dia_Painel_TelaCheia));
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gaugeControl_Relogio = new DevExpress.XtraGauges.Win.GaugeControl();
            this.digitalGauge_Relogio = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
            this.digitalBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
            this.timer_Relogio = new System.Windows.Forms.Timer(this.components);
            this.timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.checkEdit_Timer = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Minutos = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitalGauge_Relogio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Timer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Minutos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("treemap", "image://svgimages/dashboards/treemap.svg");
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 39);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1001, 517);
            this.xtraUserControl_Main.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Fechar);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.spinEdit_Minutos);
            this.panelControl1.Controls.Add(this.checkEdit_Timer);
            this.panelControl1.Controls.Add(this.gaugeControl_Relogio);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1001, 39);
            this.panelControl1.TabIndex = 3;
            // 
            // gaugeControl_Relogio
            // 
            this.gaugeControl_Relogio.BackColor = System.Drawing.Color.Transparent;
            this.gaugeControl_Relogio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gaugeControl_Relogio.Dock = System.Windows.Forms.DockStyle.Left;
            this.gaugeControl_Relogio.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.digitalGauge_Relogio});
            this.gaugeControl_Relogio.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl_Relogio.Name = "gaugeControl_Relogio";
            this.gaugeControl_Relogio.Size = new System.Drawing.Size(187, 39);
            this.gaugeControl_Relogio.TabIndex = 3;
            // 
            // digitalGauge_Relogio
            // 
            this.digitalGauge_Relogio.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#0D8097");
            this.digitalGauge_Relogio.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#02F0F7");
            this.digitalGauge_Relogio.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent[] {
            this.digitalBackgroundLayerComponent1});
            this.digitalGauge_Relogio.Bounds = new System.Drawing.Rectangle(6, 6, 175, 27);
            this.digitalGauge_Relogio.DigitCount = 12;
            this.digitalGauge_Relogio.Name = "digitalGauge_Relogio";
            this.digitalGauge_Relogio.Padding = new DevExpress.XtraGauges.Core.Base.TextSpacing(26, 20, 26, 20);
            this.digitalGauge_Relogio.Text = "00/00 00:00:00";
            // 
            // digitalBackgroundLayerComponent1
            // 
            this.digitalBackgroundLayerComponent1.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(601.55F, 99.9625F);
            this.digitalBackgroundLayerComponent1.Name = "digitalBackgroundLayerComponent1";
            this.digitalBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Style17;
            this.digitalBackgroundLayerComponent1.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(26F, 0F);
            this.digitalBackgroundLayerComponent1.ZOrder = 1000;
            // 
            // timer_Relogio
            // 
            this.timer_Relogio.Interval = 1000;
            // 
            // checkEdit_Timer
            // 
            this.checkEdit_Timer.Location = new System.Drawing.Point(193, 12);
            this.checkEdit_Timer.Name = "checkEdit_Timer";
            this.checkEdit_Timer.Properties.Caption = "Atualizar automatizamente a cada";
            this.checkEdit_Timer.Size = new System.Drawing.Size(195, 20);
            this.checkEdit_Timer.TabIndex = 4;
            // 
            // spinEdit_Minutos
            // 
            this.spinEdit_Minutos.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEdit_Minutos.Location = new System.Drawing.Point(384, 12);
            this.spinEdit_Minutos.Name = "spinEdit_Minutos";
            this.spinEdit_Minutos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Minutos.Properties.MaxValue = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.spinEdit_Minutos.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Minutos.Size = new System.Drawing.Size(59, 20);
            this.spinEdit_Minutos.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(452, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "minutos.";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(912, 6);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(84, 28);
            this.simpleButton_Fechar.TabIndex = 7;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // frmBom_Dia_Painel_TelaCheia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 556);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmBom_Dia_Painel_TelaCheia";
            this.Text = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitalGauge_Relogio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Timer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Minutos.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
