/*
 * Shows the fiscal series log in a form that holds a warning label above a borderless panel. The
 * constructor places a uscEventos_Log filling the panel. When the form is first shown, it loads
 * the fiscal series log between Util.Trabalho.Iniciar and Descansar.
 */
using BriveVan._Painel_Controle.Eventos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Serie_Fiscal
{
    /// <summary>
    /// Tela de log da tabela de séries fiscais.
    /// 
    /// Usa o uscEventos_Log solto dentro de um form comum e carrega o log
    /// quando o form é exibido.
    /// </summary>        
    public class frmSeries_Fiscal_Log : XtraForm
    {
        // Container padrão de componentes não visuais
        private IContainer components = null;
        private LabelControl labelControl_Aviso;
        private PanelControl panelControl_Log;

        /// <summary>
        /// Created along with the form and placed in panelControl_Log by the constructor.
        /// </summary>
        private uscEventos_Log myLog = new uscEventos_Log();

        /// <summary>
        /// Tela de log da tabela de séries fiscais.
        /// </summary>
        public frmSeries_Fiscal_Log()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            // O log herda o espaço todo do painel
            myLog.Dock = DockStyle.Fill;
            // The log sits inside the panel, not the form, so the label docked at the top stays
            // visible above it.
            panelControl_Log.Controls.Add(myLog);

            // Loading waits for Shown, so the form is already on screen while the log is read.
            // Iniciar and Descansar bracket the load.
            this.Shown += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                myLog.Carregar_Serie_Fiscal(string.Empty, null);
                Util.Trabalho.Descansar();
            };
        }

        /// <summary>
        /// Disposição de recursos.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null-checked before it is disposed. base.Dispose then disposes the
            // form along with its child controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Log = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Aviso.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Padding = new System.Windows.Forms.Padding(8);
            this.labelControl_Aviso.Size = new System.Drawing.Size(884, 42);
            this.labelControl_Aviso.TabIndex = 0;
            this.labelControl_Aviso.Text = "O log das séries fiscais começou a ser registrado na versão de 16/11/2026. Cria" +
    "ções, alterações e exclusões feitas antes dela não aparecem aqui. Para ver o qu" +
    "e mudou em cada campo, marque a linha e use Detalhes.";
            // 
            // panelControl_Log
            // 
            this.panelControl_Log.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Log.Location = new System.Drawing.Point(0, 42);
            this.panelControl_Log.Name = "panelControl_Log";
            this.panelControl_Log.Size = new System.Drawing.Size(884, 469);
            this.panelControl_Log.TabIndex = 1;
            // 
            // frmSeries_Fiscal_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 511);
            this.Controls.Add(this.panelControl_Log);
            this.Controls.Add(this.labelControl_Aviso);
            this.Name = "frmSeries_Fiscal_Log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log das Séries Fiscais";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
