/*
 * Dialog form that fills itself with a uscRegistro_Qualidade control and adds a confirmation
 * button that runs Salvar. A successful save copies the record's ID into ID and closes the form
 * with OK; callers set ID before Carregar to show an existing record, optionally read-only.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Qualidade.Registro_Qualidade;
using System;
using Util;
namespace BriveVan.Qualidade.Registro_Qualidade
{
    public partial class frmRegistro_Qualidade : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read by Carregar to pick the record, and overwritten with the saved record's ID after a
        /// successful save.
        /// </summary>
        public String ID { get; set; } = String.Empty;

        uscRegistro_Qualidade myUscRegistro_Qualidade = new uscRegistro_Qualidade();
        public frmRegistro_Qualidade()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it adds the control into
            // xtraUserControl_Main, which that call creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Cria Botão de Confirmação
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Adicionar Controle
            myUscRegistro_Qualidade.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscRegistro_Qualidade);
        }
        public void Preencher_Origem_OP_Direto(int iPror_ID)
        {
            myUscRegistro_Qualidade.Preencher_Origem_OP_Direto(iPror_ID);
        }
        private void Salvar()
        {
            // On failed validation nothing is saved and the form stays open.
            if (!myUscRegistro_Qualidade.Validar()) return;

            // A null result means success; otherwise it is the exception to report.
            var ex = myUscRegistro_Qualidade.Salvar();
            if (ex == null)
            {
                ID = myUscRegistro_Qualidade.Registro_Qualidade.ID;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                Erros.Processar_Erro(ex, null);
            }
        }
        public void Carregar(bool bBloquear_Edicao = false)
        {
            // Uses the current ID, so ID must be set before calling.
            myUscRegistro_Qualidade.Carregar(ID);

            if (bBloquear_Edicao)
            {
                myUscRegistro_Qualidade.Bloquear_Edicao();
                // Disabling the confirmation button keeps Salvar from being clicked while editing
                // is locked.
                this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = false;
            }
        }
    }
}
