/*
 * A borderless, always-on-top notification window that does not take focus. Preparar sizes it to
 * its message and places it over a source rectangle, and showing the form then starts a 15 ms
 * timer. The timer drives three phases from the wall-clock time since the current phase began: a
 * 150 ms fade-in to 0.96 opacity, a visible hold of the requested seconds, and a 400 ms fade-out
 * that ends in Close. Keeping the cursor over the window holds or restores the visible phase, and
 * clicking it closes it at once.
 */
namespace BriveVan.Componentes.CALTARIXToast
{
    using DevExpress.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmToast : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Largura do toast em pixels @ 96 DPI. O multiplicador de DPI é aplicado na exibição (@200% vira 960).</summary>
        private const int cntLargura = 480;
        /// <summary>Folga horizontal entre a moldura arredondada e o texto, em pixels @ 96 DPI.</summary>
        private const int cntMargem_Horizontal = 28;
        /// <summary>Folga vertical da moldura e folgas verticais dentro dela, em pixels @ 96 DPI.</summary>
        private const int cntMargem_Vertical = 22;
        /// <summary>Tamanho da fonte da mensagem, em pontos.</summary>
        private const float cntTamanho_Fonte = 13f;
        /// <summary>Opacidade máxima do toast (0 a 1): levemente translúcido para não escurecer a interface por trás.</summary>
        private const double cntOpacidade_Maxima = 0.96D;
        /// <summary>Duração da animação de entrada (fade-in), em milissegundos.</summary>
        private const int cntDuracao_Entrada_ms = 150;
        /// <summary>Duração da animação de saída (fade-out), em milissegundos.</summary>
        private const int cntDuracao_Saida_ms = 400;

        /// <summary>
        /// In CreateParams these add a drop shadow, keep the window above others, leave it out of
        /// the taskbar and Alt+Tab list, and stop it from being activated by clicks.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WS_EX_TOPMOST = 0x00000008;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// The phase and its start time together drive the animation. Elapsed time is measured from
        /// the clock rather than by counting ticks, so a late timer tick does not lengthen a fade.
        /// </summary>
        private eFase myFase = eFase.Entrando;
        private readonly Timer myTimer = new Timer();
        private DateTime myInicio_Fase = DateTime.Now;
        /// <summary>
        /// A default only; Preparar always overwrites it.
        /// </summary>
        private int myTempo_Visivel_ms = 3000;

        public frmToast()
        {
            this.InitializeComponent();

            // Starting fully transparent keeps the form from flashing at full opacity before the
            // fade-in starts.
            this.Opacity = 0D;

            // Replaces the designer font with the default family at 13 points, which is the font
            // Preparar measures the message with.
            this.labelControl_Mensagem.Appearance.Font = new Font(AppearanceObject.DefaultFont.FontFamily, cntTamanho_Fonte);

            // The label and the panel receive their own clicks, so each one needs its own handler
            // for a click anywhere to close the toast.
            this.Click += delegate(object s, EventArgs e) { this.Close(); };
            this.panelControl_Fundo.Click += delegate(object s, EventArgs e) { this.Close(); };
            this.labelControl_Mensagem.Click += delegate(object s, EventArgs e) { this.Close(); };

            // At 15 ms the 150 ms fade-in takes about ten ticks.
            this.myTimer.Interval = 15;
            this.myTimer.Tick += new EventHandler(this.Timer_Tick);

            // Releases the timer whichever way the form closes, whether by a click or by the end
            // of the fade-out.
            this.FormClosed += delegate(object s, FormClosedEventArgs e)
            {
                this.myTimer.Stop();
                this.myTimer.Dispose();
            };
        }

        /// <summary>
        /// Showing the toast does not take focus away from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                cp.ExStyle |= WS_EX_NOACTIVATE | WS_EX_TOPMOST | WS_EX_TOOLWINDOW;
                cp.ClassStyle |= CS_DROPSHADOW;

                return cp;
            }
        }

        /// <summary>
        /// Must run before Show, because it sets the size and the manual location. Seconds below 1
        /// are raised to 1, so 0 gives 1000 ms. At 144 DPI the scale is 1.5, the width 720, the
        /// horizontal margin 42 and the text width 720 - 84 = 636.
        /// </summary>
        public void Preparar(string sMensagem, int iSegundos, Rectangle areaOrigem)
        {
            this.myTempo_Visivel_ms = Math.Max(1, iSegundos) * 1000;

            float fEscala = this.DeviceDpi / 96f;
            int iLargura = (int)(cntLargura * fEscala);
            int iMargem_Horizontal = (int)(cntMargem_Horizontal * fEscala);
            int iMargem_Vertical = (int)(cntMargem_Vertical * fEscala);
            int iLargura_Texto = iLargura - 2 * iMargem_Horizontal;

            // Uses the working area of the screen that holds the origin rectangle, so the toast
            // stays on the same monitor as the origin.
            Rectangle areaTrabalho = Screen.FromRectangle(areaOrigem).WorkingArea;

            this.labelControl_Mensagem.Text = sMensagem ?? string.Empty;

            // Measures at the fixed text width with unlimited height, so word wrapping alone
            // decides the height.
            Size tamanhoTexto = TextRenderer.MeasureText(
                this.labelControl_Mensagem.Text,
                this.labelControl_Mensagem.Appearance.Font,
                new Size(iLargura_Texto, int.MaxValue),
                TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);

            // Adds 6 scaled pixels of slack and caps the height at 60% of the working area. For
            // example, a 1040-pixel working area caps it at 624, and any longer message is cut
            // off.
            int iAltura_Texto = Math.Min(tamanhoTexto.Height + (int)(6f * fEscala), (int)(areaTrabalho.Height * 0.6));

            this.labelControl_Mensagem.Location = new Point(iMargem_Horizontal, iMargem_Vertical);
            this.labelControl_Mensagem.Size = new Size(iLargura_Texto, iAltura_Texto);

            this.ClientSize = new Size(iLargura, iAltura_Texto + 2 * iMargem_Vertical);

            // Centers the toast over the origin rectangle, then clamps it inside the working area.
            // If the toast is larger than the area, the Max wins and the toast is aligned to the
            // left or top edge.
            int x = areaOrigem.Left + (areaOrigem.Width - this.Width) / 2;
            int y = areaOrigem.Top + (areaOrigem.Height - this.Height) / 2;

            x = Math.Max(areaTrabalho.Left, Math.Min(x, areaTrabalho.Right - this.Width));
            y = Math.Max(areaTrabalho.Top, Math.Min(y, areaTrabalho.Bottom - this.Height));

            this.Location = new Point(x, y);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Phase timing starts when the form is actually shown rather than when it is
            // constructed, so the whole fade-in is seen.
            this.Mudar_Fase(eFase.Entrando);
            this.myTimer.Start();
        }

        private void Mudar_Fase(eFase fase)
        {
            this.myFase = fase;
            this.myInicio_Fase = DateTime.Now;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            double iDecorrido_ms = (DateTime.Now - this.myInicio_Fase).TotalMilliseconds;

            switch (this.myFase)
            {
                // Opacity grows linearly. At 75 ms it is 0.96 × 0.5 = 0.48.
                case eFase.Entrando:
                    this.Opacity = cntOpacidade_Maxima * Math.Min(1D, iDecorrido_ms / cntDuracao_Entrada_ms);

                    if (iDecorrido_ms >= cntDuracao_Entrada_ms)
                    {
                        this.Mudar_Fase(eFase.Visivel);
                    }
                    break;

                case eFase.Visivel:
                    // Restarting the phase clock while the cursor hovers means the countdown
                    // begins again in full only after the cursor leaves.
                    if (this.Bounds.Contains(Cursor.Position))
                    {
                        this.Mudar_Fase(eFase.Visivel);
                    }
                    else if (iDecorrido_ms >= this.myTempo_Visivel_ms)
                    {
                        this.Mudar_Fase(eFase.Saindo);
                    }
                    break;

                case eFase.Saindo:
                    // A hover during the fade-out jumps straight back to full opacity and restarts
                    // the visible hold.
                    if (this.Bounds.Contains(Cursor.Position))
                    {
                        this.Opacity = cntOpacidade_Maxima;
                        this.Mudar_Fase(eFase.Visivel);
                    }
                    else
                    {
                        // Opacity falls linearly. At 200 ms it is 0.48, and from 400 ms it is 0,
                        // when the toast closes.
                        this.Opacity = cntOpacidade_Maxima * Math.Max(0D, 1D - (iDecorrido_ms / cntDuracao_Saida_ms));

                        if (iDecorrido_ms >= cntDuracao_Saida_ms)
                        {
                            this.myTimer.Stop();
                            this.Close();
                        }
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        private enum eFase
        {
            Entrando,
            Visivel,
            Saindo,
        }

        #region CódigoGeradoPeloDesignerDeControles
        private DevExpress.XtraEditors.PanelControl panelControl_Fundo;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private IContainer components = null;

        /// <summary>
        /// The designer places the label at unscaled margins; Preparar later overwrites its
        /// location and size with DPI-scaled values.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Fundo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).BeginInit();
            this.panelControl_Fundo.SuspendLayout();
            this.SuspendLayout();
            //
            // panelControl_Fundo
            //
            this.panelControl_Fundo.Appearance.BackColor = Color.FromArgb(45, 45, 48);
            this.panelControl_Fundo.Appearance.Options.UseBackColor = true;
            this.panelControl_Fundo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Fundo.Controls.Add(this.labelControl_Mensagem);
            this.panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Fundo.Name = "panelControl_Fundo";
            this.panelControl_Fundo.Size = new System.Drawing.Size(cntLargura, 94);
            this.panelControl_Fundo.TabIndex = 0;
            //
            // labelControl_Mensagem
            //
            this.labelControl_Mensagem.Appearance.ForeColor = Color.White;
            this.labelControl_Mensagem.Appearance.Options.UseForeColor = true;
            this.labelControl_Mensagem.Appearance.Options.UseTextOptions = true;
            this.labelControl_Mensagem.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl_Mensagem.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.labelControl_Mensagem.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Mensagem.Location = new System.Drawing.Point(cntMargem_Horizontal, cntMargem_Vertical);
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Size = new System.Drawing.Size(424, 50);
            this.labelControl_Mensagem.TabIndex = 0;
            this.labelControl_Mensagem.Text = "#Mensagem";
            //
            // frmToast
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, cntTamanho_Fonte);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(cntLargura, 94);
            this.Controls.Add(this.panelControl_Fundo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmToast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Toast";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).EndInit();
            this.panelControl_Fundo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
