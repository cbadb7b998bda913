/*
 * Edits one card-brand record held in a Cadastro_Bandeira_Cartao object, copying its fields onto
 * the screen and back. A caller sets ID and then calls Carregar, which starts a new record when ID
 * is blank and otherwise loads that ID, then fills the screen. Salvar, wired to the Salvar button,
 * checks the screen and then the record, asks for confirmation and writes through a fresh
 * connection. On success it stores the saved ID and closes with DialogResult.OK.
 * myCadastro.Conexao is set only for each database call and is reset to null afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Cartao;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Bandeira_Cartao
{
    public partial class frmBandeira_Cartao : XtraForm
    {
        /// <summary>
        /// Key of the "&lt;NÃO DEFINIDO&gt;" combo entry; Ler_Tela turns it into an empty
        /// Codigo_NFe.
        /// </summary>
        private const string cntSem_Codigo = "-1";

        /// <summary>
        /// Blank or whitespace means a new record; after a successful save it holds
        /// myCadastro.Bandeira.ID for the caller to read.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private Cadastro_Bandeira_Cartao myCadastro = new Cadastro_Bandeira_Cartao(Util.Sessao.Sessao_Atual);

        public frmBandeira_Cartao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Focus is deferred to Shown because a control cannot take focus before the form is
            // visible.
            Shown += delegate
            {
                textEdit_Descricao.Focus();
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Only list items can be chosen, which keeps CALTARIX_Pegar_Item returning a known key
            // in Ler_Tela.
            comboBoxEdit_Codigo_NFe.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Added first so that SelectedIndex 0 below makes it the default choice.
            comboBoxEdit_Codigo_NFe.CALTARIX_Adicionar_Item(cntSem_Codigo, "<NÃO DEFINIDO>");

            foreach (KeyValuePair<string, string> oCod in Cadastro_Bandeira_Cartao.Codigos_NFe)
            {
                comboBoxEdit_Codigo_NFe.CALTARIX_Adicionar_Item(oCod.Key, oCod.Key + " - " + oCod.Value);
            }

            comboBoxEdit_Codigo_NFe.SelectedIndex = 0;

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public bool Carregar()
        {
            ConexaoSqlClient oConexaoSql = null;
            try
            {
                oConexaoSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCadastro.Conexao = oConexaoSql;

                Exception oErro;

                if (string.IsNullOrWhiteSpace(ID))
                {
                    oErro = myCadastro.Novo();
                }
                else
                {
                    oErro = myCadastro.Carregar(ID);

                    // This kind of error makes Carregar return false without throwing and without
                    // filling the screen.
                    if (oErro is MensagemInformativa_Exception) return false;
                }

                // Any other error from Novo or Carregar is rethrown, and the finally block still
                // closes the connection.
                if (oErro != null) throw oErro;

                Escrever_Tela();

                return true;
            }
            finally
            {
                if (oConexaoSql != null && oConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    oConexaoSql.Fechar();
                }

                // Cleared so myCadastro keeps no connection between calls.
                myCadastro.Conexao = null;
            }
        }

        private void Escrever_Tela()
        {
            Objetos.clsBandeira_Cartao oBandeira = myCadastro.Bandeira;

            // A new record has no code until it is written.
            textEdit_Codigo.Text = myCadastro.Inclusao ? "Gerado ao gravar" : oBandeira.Codigo;
            textEdit_Descricao.Text = oBandeira.Descricao;

            // A blank code leaves the combo on its current item, which after start-up is the "<NÃO
            // DEFINIDO>" entry.
            if (!string.IsNullOrWhiteSpace(oBandeira.Codigo_NFe))
            {
                comboBoxEdit_Codigo_NFe.CALTARIX_Posicionar_Item(oBandeira.Codigo_NFe);
            }

            textEdit_CNPJ.Text = oBandeira.CNPJ;
            textEdit_Telefone.Text = oBandeira.Telefone;
            textEdit_Site.Text = oBandeira.Site;
            textEdit_Email.Text = oBandeira.Email;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Ler_Tela()
        {
            Objetos.clsBandeira_Cartao oBandeira = myCadastro.Bandeira;

            string sCodigo_NFe = comboBoxEdit_Codigo_NFe.CALTARIX_Pegar_Item().Chave;

            oBandeira.Descricao = textEdit_Descricao.Text.Trim();
            oBandeira.Codigo_NFe = sCodigo_NFe == cntSem_Codigo ? string.Empty : sCodigo_NFe;
            oBandeira.CNPJ = textEdit_CNPJ.Text.Trim();
            oBandeira.Telefone = textEdit_Telefone.Text.Trim();
            oBandeira.Site = textEdit_Site.Text.Trim();
            oBandeira.Email = textEdit_Email.Text.Trim();
        }

        private void Salvar()
        {
            // Screen-level checks run first; record-level rules are checked by Validar only after
            // Ler_Tela has copied the fields.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Ler_Tela();

            Exception oErro = myCadastro.Validar();

            if (oErro != null)
            {
                Util.Erros.Processar_Erro(oErro);

                return;
            }

            // An empty code is passed for a new record, since none exists yet.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : myCadastro.Bandeira.Codigo) == DialogResult.No) return;

            // Captured before Gravar, so the message choice below uses the state from before the
            // write.
            Boolean bInclusao = myCadastro.Inclusao;
            ConexaoSqlClient oConexaoSql = null;
            Exception oErro_Gravar = null;
            try
            {
                // Paired with Descansar in the finally block, so it is released even when Gravar
                // throws.
                Util.Trabalho.Iniciar(true);

                oConexaoSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCadastro.Conexao = oConexaoSql;

                oErro_Gravar = myCadastro.Gravar(Name);
            }
            catch (Exception ex)
            {
                // Thrown exceptions and errors returned by Gravar are reported through the same
                // path below.
                oErro_Gravar = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (oConexaoSql != null && oConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    oConexaoSql.Fechar();
                }

                myCadastro.Conexao = null;
            }

            if (oErro_Gravar != null)
            {
                Util.Erros.Processar_Erro(oErro_Gravar);

                return;
            }

            if (bInclusao)
            {
                Util.Mensagem.Exibir_Informacao("Bandeira incluída com o código " + myCadastro.Bandeira.Codigo + ".");
            }
            else if (!myCadastro.Gravou)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");
            }

            ID = myCadastro.Bandeira.ID;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
