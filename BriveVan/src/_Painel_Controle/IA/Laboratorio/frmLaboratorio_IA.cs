/*
 * Builds a DevExpress window with one shared top bar and three tab pages, each hosting a user
 * control. The constructor gives every tab the same bar, then ties tab availability and window
 * closing to the bar's busy state and the operator grid's sequence state. Credentials are loaded
 * when the form loads.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    public class frmLaboratorio_IA : XtraForm
    {
        private uscLab_Barra uscLab_Barra_Comum;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Lab;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Texto;
        private uscLab_Texto uscLab_Texto_Aba;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Grid_Analista;
        private uscLab_Grid_Analista uscLab_Grid_Analista_Aba;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Grid_Operador;
        private uscLab_Grid_Operador uscLab_Grid_Operador_Aba;
        private System.ComponentModel.IContainer components = null;

        public frmLaboratorio_IA()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which is where these controls are created.
            uscLab_Texto_Aba.Barra = uscLab_Barra_Comum;
            uscLab_Grid_Analista_Aba.Barra = uscLab_Barra_Comum;
            uscLab_Grid_Operador_Aba.Barra = uscLab_Barra_Comum;

            // The tabs are disabled while the bar is busy, except during a sequence. For example,
            // busy with no sequence gives false; busy with a sequence gives true.
            uscLab_Barra_Comum.Ocupado_Mudou += (s, e) =>
                xtraTabControl_Lab.Enabled = !uscLab_Barra_Comum.Ocupado || uscLab_Grid_Operador_Aba.Em_Sequencia;

            Load += (s, e) => uscLab_Barra_Comum.Carregar_Credenciais();

            FormClosing += (s, e) =>
            {
                // The sequence is checked first, so its specific message wins when both conditions
                // hold.
                if (uscLab_Grid_Operador_Aba.Em_Sequencia)
                {
                    Util.Mensagem.Exibir_Aviso("O \"Rodar todas\" está em andamento. Para resolver, clique em Parar e aguarde a pergunta atual terminar.", this);
                    e.Cancel = true;
                }
                else if (uscLab_Barra_Comum.Ocupado)
                {
                    Util.Mensagem.Exibir_Aviso("O provedor ainda não respondeu. Aguarde a resposta para fechar a tela.", this);
                    e.Cancel = true;
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uscLab_Barra_Comum = new BriveVan._Painel_Controle.IA.Laboratorio.uscLab_Barra();
            this.xtraTabControl_Lab = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Texto = new DevExpress.XtraTab.XtraTabPage();
            this.uscLab_Texto_Aba = new BriveVan._Painel_Controle.IA.Laboratorio.uscLab_Texto();
            this.xtraTabPage_Grid_Analista = new DevExpress.XtraTab.XtraTabPage();
            this.uscLab_Grid_Analista_Aba = new BriveVan._Painel_Controle.IA.Laboratorio.uscLab_Grid_Analista();
            this.xtraTabPage_Grid_Operador = new DevExpress.XtraTab.XtraTabPage();
            this.uscLab_Grid_Operador_Aba = new BriveVan._Painel_Controle.IA.Laboratorio.uscLab_Grid_Operador();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Lab)).BeginInit();
            this.xtraTabControl_Lab.SuspendLayout();
            this.xtraTabPage_Texto.SuspendLayout();
            this.xtraTabPage_Grid_Analista.SuspendLayout();
            this.xtraTabPage_Grid_Operador.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscLab_Barra_Comum
            // 
            this.uscLab_Barra_Comum.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscLab_Barra_Comum.Location = new System.Drawing.Point(0, 0);
            this.uscLab_Barra_Comum.Name = "uscLab_Barra_Comum";
            this.uscLab_Barra_Comum.Size = new System.Drawing.Size(1000, 100);
            this.uscLab_Barra_Comum.TabIndex = 0;
            // 
            // xtraTabControl_Lab
            // 
            this.xtraTabControl_Lab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Lab.Location = new System.Drawing.Point(0, 100);
            this.xtraTabControl_Lab.Name = "xtraTabControl_Lab";
            this.xtraTabControl_Lab.SelectedTabPage = this.xtraTabPage_Texto;
            this.xtraTabControl_Lab.Size = new System.Drawing.Size(1000, 560);
            this.xtraTabControl_Lab.TabIndex = 1;
            this.xtraTabControl_Lab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Texto,
            this.xtraTabPage_Grid_Analista,
            this.xtraTabPage_Grid_Operador});
            // 
            // xtraTabPage_Texto
            // 
            this.xtraTabPage_Texto.Controls.Add(this.uscLab_Texto_Aba);
            this.xtraTabPage_Texto.Name = "xtraTabPage_Texto";
            this.xtraTabPage_Texto.Size = new System.Drawing.Size(998, 535);
            this.xtraTabPage_Texto.Text = "Texto";
            // 
            // uscLab_Texto_Aba
            // 
            this.uscLab_Texto_Aba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscLab_Texto_Aba.Location = new System.Drawing.Point(0, 0);
            this.uscLab_Texto_Aba.Name = "uscLab_Texto_Aba";
            this.uscLab_Texto_Aba.Size = new System.Drawing.Size(998, 535);
            this.uscLab_Texto_Aba.TabIndex = 0;
            // 
            // xtraTabPage_Grid_Analista
            // 
            this.xtraTabPage_Grid_Analista.Controls.Add(this.uscLab_Grid_Analista_Aba);
            this.xtraTabPage_Grid_Analista.Name = "xtraTabPage_Grid_Analista";
            this.xtraTabPage_Grid_Analista.Size = new System.Drawing.Size(998, 535);
            this.xtraTabPage_Grid_Analista.Text = "Grid analista";
            // 
            // uscLab_Grid_Analista_Aba
            // 
            this.uscLab_Grid_Analista_Aba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscLab_Grid_Analista_Aba.Location = new System.Drawing.Point(0, 0);
            this.uscLab_Grid_Analista_Aba.Name = "uscLab_Grid_Analista_Aba";
            this.uscLab_Grid_Analista_Aba.Size = new System.Drawing.Size(998, 535);
            this.uscLab_Grid_Analista_Aba.TabIndex = 0;
            // 
            // xtraTabPage_Grid_Operador
            // 
            this.xtraTabPage_Grid_Operador.Controls.Add(this.uscLab_Grid_Operador_Aba);
            this.xtraTabPage_Grid_Operador.Name = "xtraTabPage_Grid_Operador";
            this.xtraTabPage_Grid_Operador.Size = new System.Drawing.Size(998, 535);
            this.xtraTabPage_Grid_Operador.Text = "Grid operador";
            // 
            // uscLab_Grid_Operador_Aba
            // 
            this.uscLab_Grid_Operador_Aba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscLab_Grid_Operador_Aba.Location = new System.Drawing.Point(0, 0);
            this.uscLab_Grid_Operador_Aba.Name = "uscLab_Grid_Operador_Aba";
            this.uscLab_Grid_Operador_Aba.Size = new System.Drawing.Size(998, 535);
            this.uscLab_Grid_Operador_Aba.TabIndex = 0;
            // 
            // frmLaboratorio_IA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.xtraTabControl_Lab);
            this.Controls.Add(this.uscLab_Barra_Comum);
            this.Name = "frmLaboratorio_IA";
            this.Text = "Laboratório de IA";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Lab)).EndInit();
            this.xtraTabControl_Lab.ResumeLayout(false);
            this.xtraTabPage_Texto.ResumeLayout(false);
            this.xtraTabPage_Grid_Analista.ResumeLayout(false);
            this.xtraTabPage_Grid_Operador.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
