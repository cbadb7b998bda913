/*
 * Copies product records from the SQL Server catalogue into the local OLE DB database. Clicking
 * the import button asks for confirmation, then reads the Product rows, optionally limited to one
 * bar code. For each row it looks up the key in the local Produtos table and either inserts it
 * with its id and code or edits the existing row, then writes the shared descriptive fields in
 * both cases. A progress bar and status label follow the counts. The close button stays disabled
 * until the finally block restores it, whether or not the run succeeded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVRANO;

namespace GallaNia
{
    public partial class frmAlreraizar : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos
        // The server's connection (catalogue AZ) is the setting "AZ" of the program's App.config.
        static string cntStringConexao => System.Configuration.ConfigurationManager.ConnectionStrings["AZ"].ConnectionString;
        /// <summary>
        /// Placeholders are total, inserted and updated; with 3 inserts and 2 updates the label
        /// reads "5 Itens alreraizados. Inseridos: 3 | Atualizados 2".
        /// </summary>
        const string cntSyncProdutos = "{0} Itens alreraizados. Inseridos: {1} | Atualizados {2}";
        #endregion

        #region Construtores
        public frmAlreraizar()
        {

            InitializeComponent();
            Inicializar_Componentes();
            #region Eventos
            simpleButton_Fechar.Click += (s, e) => Close();
            // The text is trimmed, so a blank or all-space entry imports the whole catalogue
            // instead of filtering.
            simpleButton_Importar.Click += (s, e) => Importar(textEdit_Produto.Text.Trim());
            #endregion
        }
        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(this, false);
        }

        private void Importar(string sCodigo_Especifico)
        {
            // Answering No returns before the close button is disabled, so nothing needs
            // restoring.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação de dados?") == DialogResult.No) return;
            // The loop pumps messages with DoEvents, so the form could otherwise be closed
            // mid-import.
            simpleButton_Fechar.Enabled = false;
            // Objetos de conexão
            ConexaoSqlClient conn = null;
            // Both start as null outside the try so the finally block can close whichever one was
            // created, even if the second constructor throws.
            ConexaoOledb conn_local = null;

            try
            {
                conn = new ConexaoSqlClient(cntStringConexao);
                conn_local = new ConexaoOledb(Util.String_Conexao);

                // i_Contador holds the total rows returned and becomes the progress bar maximum.
                var i_Contador = 0;
                var i_Contador_Inserir = 0;
                var i_Contador_Atualizar = 0;

                // Produtos - 
                var cmd = new System.Text.StringBuilder();
                // The bar code is trimmed in the query, so the local produ_codigo is stored
                // without padding.
                cmd.AppendLine("SELECT prod_pkey, TRIM(prod_bar__code) AS prod_bar__code, prod_unit, prod_codigo_resumido, prod_desc, prod_type, prod_localizacao ");
                cmd.AppendLine("FROM Product");
                cmd.AppendLine("WHERE ");
                cmd.AppendLine("    prod_fal3_fkey <> '01999999'");
                // Only non-service rows are kept, and rows whose prod_fal3_fkey equals that
                // literal are left out.
                cmd.AppendLine("    AND prod_service = 0");

                // Single quotes are doubled so a code containing an apostrophe stays within one
                // string literal.
                if (!string.IsNullOrWhiteSpace(sCodigo_Especifico)) 
                    cmd.AppendLine("    AND prod_bar__code = '" + sCodigo_Especifico.Replace("'", "''") + "'");

                var ds = conn.Carregar_DataSet(cmd.ToString());
                i_Contador = ds.Tables[0].Rows.Count;

                progressBarControl_Progresso.Properties.Maximum = i_Contador;
                progressBarControl_Progresso.Properties.Minimum = 0;

                // Data Set
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    // Data Set Local
                    var sql = new SQLEdit();
                    // The escaped key is used only inside the hand-built WHERE texts; produ_id
                    // itself is written from the raw value.
                    var sChave = r["prod_pkey"].ToString().Replace("'", "''");

                    // A count of zero means insert; otherwise update. produ_id and produ_codigo
                    // are set only on insert, so an existing row keeps its stored code.
                    if (Convert.ToInt32(conn_local.Pegar_Campo($"SELECT COUNT(0) FROM Produtos WHERE produ_id = '{sChave}'")) == 0)
                    {
                        sql.AddNew("Produtos");
                        sql.Fd("produ_id", r["prod_pkey"].ToString());
                        sql.Fd("produ_codigo", r["prod_bar__code"].ToString());
                        i_Contador_Inserir++;
                    }
                    else
                    {
                        sql.Edit("Produtos", $"WHERE produ_id = '{sChave}'");
                        i_Contador_Atualizar++;
                    }

                    // These fields are set after the branch, so they apply to both new and updated
                    // rows.
                    sql.Fd("produ_descricao", r["prod_desc"].ToString());
                    sql.Fd("produ_unidade", r["prod_unit"].ToString());
                    sql.Fd("produ_localizacao", r["prod_localizacao"].ToString());
                    sql.Fd("prod_type", r["prod_type"].ToString().Trim());
                    // A null or non-numeric short code makes Convert.ToInt32 throw, which ends the
                    // loop in the catch block; rows already written stay written.
                    sql.Fd("prod_codigo_resumido", Convert.ToInt32(r["prod_codigo_resumido"]), SQLEdit.eSQLEdit_DataType.Inteiro);

                    // The statement is built from the AddNew or Edit call plus the Fd fields, so
                    // it must run before SQL is read.
                    sql.CreateSQL();
                    conn_local.Executar_Sql(sql.SQL);

                    progressBarControl_Progresso.Increment(1);
                    labelControl_Status.Text = string.Format(cntSyncProdutos, i_Contador_Inserir + i_Contador_Atualizar, i_Contador_Inserir, i_Contador_Atualizar);

                    // The loop runs on the UI thread, so this lets the bar and label repaint
                    // between rows.
                    Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                var erroHandler = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erroHandler.CALTARIX_Processar_Erro(ex);
            }
            finally
            {

                // The server connection is closed only if it is open; the local one is closed
                // whenever it was created.
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open) conn.Fechar();
                if (conn_local != null) conn_local.Fechar();
                // The bar and label are cleared so a later run starts from zero.
                progressBarControl_Progresso.EditValue = 0;
                labelControl_Status.Text = string.Empty;

                simpleButton_Fechar.Enabled = true;
            }
        }
        #endregion
    }
}
