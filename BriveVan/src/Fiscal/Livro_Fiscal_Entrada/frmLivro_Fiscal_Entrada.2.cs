/*
 * Hosts a fiscal entry book user control that fills the window, and passes it either a third-party
 * invoice or a pre-DFe NFe to load. Salvar is handed to an extension call with the save
 * configuration. It saves through the control's Livro object and closes the form with OK only when
 * the save succeeds.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public partial class frmLivro_Fiscal_Entrada : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos

        private clsPre_DFe_NFe myPre_DFe_NFe;
        private clsNota_Fiscal_Terceiros myNF_Terceiros;

        /// <summary>
        /// Created with the form, so the load methods can forward to it before the form is shown.
        /// </summary>
        private uscLivro_Fiscal_Entrada myUsc_Livro_Fiscal_Entrada = new uscLivro_Fiscal_Entrada();

        #endregion

        #region Construtores

        public frmLivro_Fiscal_Entrada()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Conf_Salvar, Salvar, false);
            myUsc_Livro_Fiscal_Entrada.Dock = DockStyle.Fill;
            this.Controls.Add(myUsc_Livro_Fiscal_Entrada);
            myUsc_Livro_Fiscal_Entrada.BringToFront();
        }

        public void Carregar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNF_Terceiros)
        {
            // Clears any earlier pre-DFe so the form keeps only the third-party invoice.
            myPre_DFe_NFe = null;
            myNF_Terceiros = objNF_Terceiros;
            myUsc_Livro_Fiscal_Entrada.Carregar_Nota_Fiscal_Terceiros(objNF_Terceiros);
        }

        public void Carregar_Pre_DFe(clsPre_DFe_NFe objPre_DFe_NFe)
        {
            myPre_DFe_NFe = objPre_DFe_NFe;
            myUsc_Livro_Fiscal_Entrada.Carregar_Pre_DFe(myPre_DFe_NFe);
        }

        private void Salvar()
        {
            if (!myUsc_Livro_Fiscal_Entrada.Livro.Validado)
            {
                // Answering No skips the save and leaves the form open.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("ATENÇÃO! Você NÃO marcou esta nota como VALIDADA. Deseja assim mesmo salvar as alterações?") == DialogResult.No)
                    return;
            }

            // Failures come back as a returned exception instead of being thrown; null means
            // success.
            Exception erro = myUsc_Livro_Fiscal_Entrada.Livro.Salvar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // Lets a caller of ShowDialog tell a completed save from a cancel.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
