/*
 * Shows a dialog whose only content is one entry control docked to fill it, and passes the private
 * Salvar method to CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16 as the save action. The
 * key-taking constructor waits until the form is shown, then loads that key's route into the
 * control between CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar. Salvar validates
 * first, then saves; on an error it reports it and keeps the dialog open, otherwise it closes with
 * OK.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

using BriveVan.Componentes.Extensoes;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    public class frmApontamento_OP_Novo : DevExpress.XtraEditors.XtraForm
    {
        uscApontamento_OP_Novo myUscApontamento_OP_Novo = new uscApontamento_OP_Novo();

        private System.ComponentModel.IContainer components = null;

        public frmApontamento_OP_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        public frmApontamento_OP_Novo(string sFlcr_pkey)
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The load runs from Shown, after the window is on screen, and the lambda captures
            // sFlcr_pkey for that later call.
            this.Shown += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myUscApontamento_OP_Novo.Carregar_Rota_OP(sFlcr_pkey);
                this.CALTARIX_Trabalho_Descansar();
            };
        }

        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.msg_Sucesso_Erro, Salvar, false);
            myUscApontamento_OP_Novo.Dock = DockStyle.Fill;
            Controls.Add(myUscApontamento_OP_Novo);
        }

        private void Salvar()
        {
            if (!myUscApontamento_OP_Novo.Validar())
                return;

            this.CALTARIX_Trabalho_Iniciar();
            var erro = myUscApontamento_OP_Novo.Salvar();
            // Each branch calls Descansar first, so the earlier Iniciar is matched before the
            // error is shown or the form closes.
            if (erro != null)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(erro, null);
            }
            else
            {
                this.CALTARIX_Trabalho_Descansar();
                // Lets a caller of ShowDialog tell a completed save from a dialog closed any other
                // way.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmApontamento_OP_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 232);
            this.Name = "frmApontamento_OP_Novo";
            this.Text = "Novo Apontamento";
            this.ResumeLayout(false);
        }

    }
}
