/*
 * Previews a dispatch before it is sent. Carregar reloads the dispatcher by ID, runs its SQL query
 * and resolves the email template for every result row into two extra columns. It then binds the
 * table to the grid on the left. Whenever the focused row changes, and once when the form is first
 * shown, Carregar_Email copies that row's body, subject and recipients into the browser and the
 * read-only fields on the right.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan._Painel_Controle.Disparador
{
    /// <summary>
    /// Preview Híbrido do DISPARADOR.
    /// - O GridView fica à esquerda (linhas da consulta)
    /// - O E-mail resolvido fica na direita
    /// </summary>
    public partial class frmDisparador_Preview : XtraForm
    {
        #region ATRIBUTOS

        /// <summary>
        /// Replaced by a new instance on each Carregar call, tied to that call's connection.
        /// </summary>
        private BriveVan.Objetos.Disparador.clsDisparador
            myDisparador;

        #endregion

        #region CONSTRUTORES

        // Construtor
        public frmDisparador_Preview()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it styles gridView_Qry, which the designer
            // code creates.
            this.Inicializar_Componentes();

            // 🔄 Atualizar E-mail ao mudar de linha
            gridView_Qry.FocusedRowChanged += (s, e) =>
            {
                Carregar_Email();
            };

            // Fills the right side for whichever row is focused when the form first appears, not
            // only after a row change.
            this.Shown += (s, e) =>
            {
                Carregar_Email();
            };
        }

        #endregion

        #region EVENTOS

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(
                this,
                false
            );

            // Read-only grid with grouping panel and footer enabled, and no search panel or
            // selection checkboxes.
            ExtGridView.GridView_Atributos v =
                new ExtGridView.GridView_Atributos
                {
                    Editavel = DefaultBoolean.False,
                    Quebrar_Linha_Header = DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DefaultBoolean.True,
                    Exibir_Rodape = DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false
                };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Qry, v);
        }

        private void Carregar_Email()
        {
            // Body and subject are cleared first, so they stay blank when no data row is focused.
            webBrowser.DocumentText = string.Empty;
            textEdit_Assunto.Text = string.Empty;

            // A negative handle means no data row is focused, such as an empty table or a group
            // row from the grouping panel.
            if (gridView_Qry.FocusedRowHandle < 0)
                return;

            try
            {
                // A DBNull cell gives an empty string, while a null return makes ToString throw
                // and lands in the outer catch.
                string corpo = gridView_Qry
                    .GetFocusedRowCellValue("SYS_EMAIL_BODY")
                    .ToString();

                webBrowser.DocumentText = corpo;

                textEdit_Assunto.Text = gridView_Qry
                    .GetFocusedRowCellValue("SYS_EMAIL_ASSUNTO")
                    .ToString();

                // Each recipient column has its own catch, so a missing or failing column skips
                // only that field and keeps body and subject.
                try
                {
                    textEdit_TO.Text = gridView_Qry.GetFocusedRowCellValue("Email_TO").ToString();
                }
                catch { }

                try
                {
                    textEdit_CC.Text = gridView_Qry.GetFocusedRowCellValue("Email_CC").ToString();
                }
                catch { }

                try
                {
                    textEdit_CCO.Text = gridView_Qry.GetFocusedRowCellValue("Email_CCO").ToString();
                }
                catch { }
            }
            catch
            {
                webBrowser.DocumentText = string.Empty;
                textEdit_Assunto.Text = string.Empty;
            }
        }
        #endregion

        #region PARÂMETROS

        /// <summary>
        /// Returns null on success and the caught exception otherwise, so callers must check the
        /// result instead of catching.
        /// </summary>
        public Exception Carregar(
            BriveVan.Objetos.Disparador.clsDisparador objDisp)
        {
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                myConexao =
                    new CALTARIX.ConexaoSqlClient(
                        Util.Logon.String_Conexao);

                // Builds a dispatcher bound to the current session and this connection, so state
                // in objDisp other than its ID is not used.
                myDisparador =
                    new BriveVan.Objetos.Disparador
                    .clsDisparador(
                        Util.Sessao.Sessao_Atual,
                        myConexao);

                // Reusa apenas o ID do disparador recebido
                myDisparador.ID = objDisp.ID;

                // Carrega os dados
                myDisparador.Carregar();

                // Only the first table of the result is used, both for the added columns and as
                // the grid source.
                DataSet ds =
                    myConexao.Carregar_DataSet(
                        myDisparador.Consulta_Sql.Transact_SQL);

                // 🔎 Colunas auxiliares do e-mail resolvido
                ds.Tables[0].Columns.Add(
                    "SYS_EMAIL_BODY",
                    typeof(string));
                ds.Tables[0].Columns.Add(
                    "SYS_EMAIL_ASSUNTO",
                    typeof(string));

                // 🔄 Resolver template para cada linha
                foreach (DataRow r in
                        ds.Tables[0].Rows)
                {
                    // The template is resolved against each row's values, and the result is stored
                    // in the row so Carregar_Email can read it from the grid.
                    BriveVan.Objetos.clsEmail email =
                        myDisparador.Email_Template
                                    .Resolver_Template(r);

                    r["SYS_EMAIL_BODY"] = email.Corpo;
                    r["SYS_EMAIL_ASSUNTO"] = email.Assunto;
                }

                // Closed before binding, because the grid works on the in-memory DataSet.
                myConexao.Fechar();

                gridControl_Qry.DataSource =
                    ds.Tables[0];

                return null;
            }
            catch (Exception ex)
            {
                // The connection is closed only if it is open, and the grid keeps whatever source
                // it had before.
                if (myConexao != null
                    && myConexao.Estado_Conexao
                       == ConnectionState.Open)
                    myConexao.Fechar();

                return ex;
            }
        }

        #endregion
    }
}
