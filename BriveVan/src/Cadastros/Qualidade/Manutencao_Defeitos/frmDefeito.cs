/*
 * Edit form for one defect or non-conformity record, backed by clsNao_Conformidade. The caller
 * sets ID and calls Carregar to fill the fields from the stored record. Salvar validates, asks for
 * confirmation, copies the trimmed fields into a new clsNao_Conformidade and saves it. On success
 * it closes with DialogResult.OK. Each method opens its own connection and closes it on both the
 * success and the error path.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Defeitos
{
    public partial class frmDefeito : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared state between Carregar and Salvar. The caller sets it before Carregar, and Salvar
        /// copies it unchanged to the record.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmDefeito()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Hands Salvar to the extension together with eTP_Conf.Ok, so saving is started from
            // there rather than from any handler in this class.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Defeito);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo);
            // Runs validation once at startup, after both required fields are registered, with
            // false as its argument.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Stops before asking or connecting when a registered field fails validation.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            // Answering No aborts before any busy state starts or any connection is created.
            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No) return;
            this.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsNao_Conformidade myNao_Conformidade = new clsNao_Conformidade(Util.Sessao.Sessao_Atual, myConexao);
                myNao_Conformidade.ID = ID;
                // Every text value is trimmed before saving, so " D01 " is stored as "D01".
                myNao_Conformidade.Codigo_Nao_Conformidade = textEdit_Codigo.Text.Trim();
                myNao_Conformidade.Nome = textEdit_Defeito.Text.Trim();
                myNao_Conformidade.Observacoes = memoEdit_Memo.Text.Trim();
                myNao_Conformidade.Grupo = textEdit_Grupo.Text.Trim();
                myNao_Conformidade.Forcar_Descricao_RQ = checkEdit_RQ_Desc.Checked;
                myNao_Conformidade.Salvar();
                // On success the connection is closed and the busy state is ended before the form
                // closes. The close reports DialogResult.OK to the caller.
                myConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Closes only a connection that was created and is still open; the error is
                // shown, and the user keeps the entered values.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
                // The busy state is ended here too, so a failed save does not leave the form
                // marked busy.
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsNao_Conformidade myNao_Conformidade = new clsNao_Conformidade(Util.Sessao.Sessao_Atual, myConexao);
                myNao_Conformidade.ID = ID;
                // When Carregar returns false, no field is touched and the editors keep their
                // current values.
                if(myNao_Conformidade.Carregar())
                {
                    textEdit_Codigo.Text = myNao_Conformidade.Codigo_Nao_Conformidade;
                    textEdit_Defeito.Text = myNao_Conformidade.Nome;
                    memoEdit_Memo.Text = myNao_Conformidade.Observacoes;
                    textEdit_Grupo.Text = myNao_Conformidade.Grupo;
                    checkEdit_RQ_Desc.Checked = myNao_Conformidade.Forcar_Descricao_RQ;
                }
                // The connection is closed whether or not the record was found.
                myConexao.Fechar();
            }
            catch (Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
                Util.Erros.Processar_Erro(ex);
            }
        }

    }
}
