/*
 * Lets the user pick which of a budget's available OS to import, in a modal window around an
 * embedded selection control. Exibir queries the budget for available OS behind a busy indicator
 * and returns false without opening the window when the query fails or finds none. Otherwise it
 * fills the control with the client and the list, shows the window, and on OK hands back the
 * marked IDs and the control's origin. Confirmar keeps the window open until at least one OS is
 * marked.
 */
namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Vendas.Orcamento;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class frmOrcamento_Importar_OS : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Importar;

        /// <summary>
        /// Exibir reads Marcadas and CALTARIX_Origem from this control after ShowDialog returns, so
        /// it holds the user's choices past closing.
        /// </summary>
        private uscOrcamento_Importar_OS myImportar = new uscOrcamento_Importar_OS();

        public frmOrcamento_Importar_OS()
        {
            this.InitializeComponent();

            // Confirmar is passed along with eTP_Conf.Ok, and it is the only code in this class
            // that sets DialogResult.OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Confirmar, false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            this.StartPosition = FormStartPosition.CenterParent;

            this.myImportar.Dock = DockStyle.Fill;
            this.panelControl_Importar.Controls.Add(this.myImportar);
        }

        public static bool Exibir(Orcamento orcamento, string sCliente, out List<int> os_ids, out Orcamento_Gerar_OS.eOrigem origem)
        {
            // Defaults are set first, so every false return leaves an empty list and Cabecalho_OS.
            os_ids = new List<int>();
            origem = Orcamento_Gerar_OS.eOrigem.Cabecalho_OS;

            Util.Trabalho.Iniciar(true);
            List<Orcamento.OS_Disponivel> cntOS; System.Exception erro = orcamento.OS_Disponiveis(out cntOS);
            // Descansar runs before the error check, so the busy indicator is cleared on both the
            // error and the success path.
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return false;
            }

            if (cntOS.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("O cliente do orçamento não tem OS para importar. Ficam fora as OS já fechadas em pedido.");
                return false;
            }

            using (frmOrcamento_Importar_OS objForm = new frmOrcamento_Importar_OS())
            {
                objForm.myImportar.Carregar(sCliente, cntOS);
                // Cancelling or closing the window returns false with the out values still at
                // their defaults.
                if (objForm.ShowDialog() != DialogResult.OK) { return false; }

                os_ids = objForm.myImportar.Marcadas();
                origem = objForm.myImportar.CALTARIX_Origem;
                return true;
            }
        }

        private void Confirmar()
        {
            // Returning without setting DialogResult keeps the modal open so the user can still
            // mark an OS.
            if (this.myImportar.Marcadas().Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque ao menos uma OS para importar.");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Importar = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Importar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Importar
            // 
            this.panelControl_Importar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Importar.Dock = DockStyle.Fill;
            this.panelControl_Importar.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Importar.Name = "panelControl_Importar";
            this.panelControl_Importar.Size = new System.Drawing.Size(1000, 520);
            this.panelControl_Importar.TabIndex = 0;
            // 
            // frmOrcamento_Importar_OS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Controls.Add(this.panelControl_Importar);
            this.Name = "frmOrcamento_Importar_OS";
            this.Text = "Importar OS";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Importar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
