/*
 * Dialog that shows a schedule's current sequence read-only and collects a new sequence and a
 * reason, both trimmed. Carregar must be called before the dialog is shown; it loads the schedule
 * by ID and Pkey over its own connection and reports errors on this form. Salvar is wired to the
 * save button and closes with OK only after validation passes and the user answers Yes. The caller
 * then reads Nova_Sequencia and Motivo.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class frmOrdem_Producao_Editar_Sequencia : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades públicas

        public string Nova_Sequencia { get { return textEdit_Seq_Novo.Text.Trim(); } }
        public string Motivo { get { return memoEdit_Motivo.Text.Trim(); } }

        #endregion

        public frmOrdem_Producao_Editar_Sequencia()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Registers both fields with the validator that Salvar runs before accepting.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Seq_Novo, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Motivo, "");

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public void Carregar(clsOrdem_Producao_Programacao prom)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Loads a separate object bound to the current session and connection, copying
                // only ID and Pkey from the schedule that was passed in; the passed object is not
                // modified.
                clsOrdem_Producao_Programacao promCarregar = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, objConexao);
                promCarregar.ID = prom.ID;
                promCarregar.Pkey = prom.Pkey;

                promCarregar.Carregar();

                textEdit_Seq_Atual.Text = promCarregar.Sequencia;
            }
            catch (Exception excErro)
            {
                caltarixErro objTratamento = new caltarixErro();
                objTratamento.CALTARIX_Processar_Erro(excErro, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma prorrogação?") == DialogResult.No)
                return;

            // Setting DialogResult to OK is what Editar_Sequencia checks before it saves.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
