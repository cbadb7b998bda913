/*
 * Edits a single activity branch record identified by ID. Carregar reads the record and fills the
 * read-only code field and the description field. Salvar validates the description, asks for
 * confirmation, writes ID and description through a fresh connection, and closes the form with OK.
 * ID has to be set before Carregar or Salvar is called.
 */
using BriveVan.Componentes.Extensoes;
using System;

namespace BriveVan.Cadastros.CRM.Manutencao_Ramos
{
    public partial class frmRamo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The getter is private, so callers can only set ID; it starts as an empty string.
        /// </summary>
        public string ID { private get; set; } = string.Empty;

        public frmRamo()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Focus goes to the description because the code field is read-only and skipped by
            // Tab.
            Shown += (s, e) => textEdit_Descricao.Focus();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // A failed validation or a No answer returns before any connection is opened.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == System.Windows.Forms.DialogResult.No) return;

            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsRamo_Atividade myRamo_Atividade = new BriveVan.Objetos.clsRamo_Atividade(Util.Sessao.Sessao_Atual, myConexao);

                myRamo_Atividade.ID = ID;
                myRamo_Atividade.Nome = textEdit_Descricao.Text;
                myRamo_Atividade.Salvar();

                // The form closes with OK only after the save succeeds; if it throws, the error is
                // processed and the form stays open.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (System.Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                // The null check covers a failure in the connection constructor, where myConexao
                // is still null.
                myConexao?.Fechar();
            }
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsRamo_Atividade myRamo_Atividade = new BriveVan.Objetos.clsRamo_Atividade(Util.Sessao.Sessao_Atual, myConexao);

            myRamo_Atividade.ID = ID;
            // When Carregar returns false, both fields keep their current text.
            if (myRamo_Atividade.Carregar())
            {
                textEdit_Codigo.Text = myRamo_Atividade.Codigo;
                textEdit_Descricao.Text = myRamo_Atividade.Nome;
            }
            myConexao.Fechar();
        }
    }
}
