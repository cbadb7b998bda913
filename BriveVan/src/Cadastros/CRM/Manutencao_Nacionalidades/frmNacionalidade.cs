/*
 * Edits one nationality record. The caller sets ID and calls Carregar to fill the read-only code
 * and the description; Salvar is bound to the form's save button and validates the description,
 * asks for confirmation, writes through clsNacionalidade and closes with DialogResult.OK. The
 * list's Novo path opens the form with ID left empty and never calls Carregar.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Nacionalidades
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using static BriveVan.Util;

    public partial class frmNacionalidade : XtraForm
    {
        #region Propriedades 

            /// <summary>
            /// Write-only from outside. Both Carregar and Salvar pass it to clsNacionalidade, so it
            /// must be set before Carregar is called.
            /// </summary>
            public string ID { private get; set; } = string.Empty;

        #endregion

        #region Construtor

            public frmNacionalidade()
            {
                InitializeComponent();

                Inicializar_Componentes();
                
                // Focus is set on Shown because a control cannot take focus before the form is
                // visible.
                Shown += (s, e) => textEdit_Descricao.Focus();
            }

            private void Inicializar_Componentes()
            {
                // Salvar is handed over as the action for eTP_Conf.Salvar, so it runs from the
                // form's button rather than being called directly.
                this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

                // The description is the only control this form registers with the validator, so
                // it is the only field that Salvar's check covers.
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }

        #endregion

        #region Atributos

            private void Salvar()
            {
                // If validation fails or the user answers No, the method returns without saving
                // and the form stays open.
                if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                {
                    return;
                }

                if (Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No)
                {
                    return;
                }

                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    var oNacionalidade = new clsNacionalidade(Sessao.Sessao_Atual, objConexao) { ID = ID, Descricao = textEdit_Descricao.Text };

                    oNacionalidade.Salvar();

                    // OK tells the caller to refresh its grid. If an exception occurs, this is
                    // skipped and the form stays open.
                    DialogResult = DialogResult.OK;

                    Close();
                }
                catch (Exception e)
                {
                    Erros.Processar_Erro(e);
                }
                finally
                {
                    if (objConexao != null)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        #endregion

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            var oNacionalidade = new clsNacionalidade(Sessao.Sessao_Atual, objConexao) { ID = ID };

            // The fields are filled only when the load succeeds; otherwise they stay blank.
            if (oNacionalidade.Carregar())
            {
                textEdit_Codigo.Text = oNacionalidade.Codigo;
                textEdit_Descricao.Text = oNacionalidade.Descricao;
            }

            objConexao.Fechar();
        }
    }
}
