/*
 * Lets the user pick an invoice, edit one accounting entry row per expense for it, optionally fill
 * values from a spreadsheet, and save the rows as a balanced set. On Load, Inicializar_Componentes
 * sets up the grid, fills the invoice lookup and registers validation; if a caller set ID
 * beforehand, Carregar_Tela opens that invoice with the lookup locked. ID is the shared state: the
 * lookup's change handler sets it, and Carregar_Grid, Importar_Excel and Salvar all depend on it.
 * Salvar checks that debits equal credits, then deletes and reinserts the invoice's entries inside
 * one TransactionScope. Importar_Excel matches spreadsheet descriptions to expense ids (partner
 * aliases win over plain descriptions), lets the user review them in frmLancamento_Importar_Excel,
 * and Aplicar_Resultado_Importacao writes the values into the grid's DataTable and stores new
 * aliases.
 */
using System;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    public partial class frmLancamento : DevExpress.XtraEditors.XtraForm
    {
        #region Parametros

        /// <summary>
        /// Key of the invoice being edited, the same string the lookup uses as its value
        /// (fiou_pkey). If it is set before the form loads, that invoice opens directly; if it is
        /// empty, Carregar_Grid does nothing and Importar_Excel and Salvar warn and stop.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starts empty, so a form opened without ID shows no entries until an invoice is chosen.
        /// </summary>
        private string _id = string.Empty;

        #endregion



        #region Construtores

        public frmLancamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup runs on Load rather than in the constructor, so an ID assigned between
        /// construction and showing is already visible to Inicializar_Componentes.
        /// </summary>
        private void frmLancamento_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        #endregion


        #region Inicializar_Componentes

        /// <summary>
        /// Order matters: the grid is configured before data arrives, and Carregar_Notas must bind
        /// the lookup and attach its change handler before Carregar_Tela sets the lookup's value to
        /// ID.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is handed to the bottom-bar helper as its save action; the form itself has no
            // save button.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                this, ExtXtraForm.eTP_Conf.Barra_Inferior, Salvar, false);

            // The footer is switched on so the Sum summaries defined on the two value columns show
            // running debit and credit totals while editing.
            ExtGridView.GridView_Atributos attr = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Lancamentos, attr);
            // These five fields are the ones the user fills in; the expense description column is
            // also set non-editable in the designer.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Lancamentos,
                new string[] {
                    "mlanc_conta_debito", "mlanc_conta_credito",
                    "mlanc_valor_debito", "mlanc_valor_credito", "mlanc_Historico"
                });

            Carregar_Notas();

            // The lookup is the only control registered here; the same validator's result later
            // decides whether Salvar goes on.
            caltarixCadastro_Validar.Setar_Form_Controlado(this);
            caltarixCadastro_Validar.Adicionar_Controle_Validado(gridLookUpEdit_Nota);
            caltarixCadastro_Validar.Executar_Validar_Cadastro(false);

            // A preset ID means the caller chose the invoice, so the lookup is filled and locked
            // instead of left for the user.
            if (!string.IsNullOrEmpty(ID))
            {
                Carregar_Tela();
            }
        }

        /// <summary>
        /// Fills the invoice lookup from sp_Dorvevia_NFe_Notas_Listar and rebuilds its popup
        /// columns. Errors go to Processar_Erro, and the busy state started by Iniciar is always
        /// ended in finally.
        /// </summary>
        private void Carregar_Notas()
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(
                    Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_NFe_Notas_Listar");
                conexao.Carregar_Stored_Procedure(sp);
                // Only the first result table of the procedure is used.
                DataTable dt = sp.Retorno_DataSet.Tables[0];
                conexao.Fechar();

                gridLookUpEdit_Nota.Properties.DataSource = dt;
                // With fiou_pkey as ValueMember, EditValue becomes the invoice key that the change
                // handler copies into ID.
                gridLookUpEdit_Nota.Properties.ValueMember = "fiou_pkey";
                gridLookUpEdit_Nota.Properties.DisplayMember = "Numero_Documento";
                gridLookUpEdit_Nota.Properties.PopupFormSize = new Size(620, 280);
                gridLookUpEdit_Nota.Properties.NullText = "— Selecione a Nota Fiscal —";

                GridView view = gridLookUpEdit_Nota.Properties.View;
                // Clearing first leaves only the three columns defined below in the popup.
                view.Columns.Clear();

                var colNumero = new DevExpress.XtraGrid.Columns.GridColumn
                {
                    FieldName = "Numero_Documento", Caption = "Nº Documento",
                    Visible = true, VisibleIndex = 0, Width = 120
                };
                var colData = new DevExpress.XtraGrid.Columns.GridColumn
                {
                    FieldName = "Data_Emissao", Caption = "Data",
                    Visible = true, VisibleIndex = 1, Width = 90
                };
                var colForn = new DevExpress.XtraGrid.Columns.GridColumn
                {
                    FieldName = "Fornecedor", Caption = "Fornecedor",
                    Visible = true, VisibleIndex = 2, Width = 300
                };

                view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
                {
                    colNumero, colData, colForn
                });

                // The auto-filter row lets the user type into the popup to narrow a long invoice
                // list.
                view.OptionsView.ShowAutoFilterRow = true;
                // Attached once per Load; from here on, every value set on the lookup, including
                // the one in Carregar_Tela, runs the handler.
                gridLookUpEdit_Nota.EditValueChanged += GridLookUpEdit_Nota_EditValueChanged;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Null, DBNull or blank values are ignored, so clearing the lookup keeps the previous ID
        /// and grid contents.
        /// </summary>
        private void GridLookUpEdit_Nota_EditValueChanged(object sender, EventArgs e)
        {
            if (gridLookUpEdit_Nota.EditValue != null &&
                gridLookUpEdit_Nota.EditValue != DBNull.Value &&
                !string.IsNullOrWhiteSpace(gridLookUpEdit_Nota.EditValue.ToString()))
            {
                ID = gridLookUpEdit_Nota.EditValue.ToString();
                Carregar_Grid();
            }
        }

        /// <summary>
        /// Selects ID in the lookup and makes it read-only, so a preset invoice cannot be swapped
        /// for another, then loads the entries and re-runs validation.
        /// </summary>
        public void Carregar_Tela()
        {
            try
            {
                Util.Trabalho.Iniciar(true);
                // This assignment also fires the lookup's change handler, which reloads the grid
                // before the direct Carregar_Grid call that follows.
                gridLookUpEdit_Nota.EditValue = ID;
                gridLookUpEdit_Nota.Properties.ReadOnly = true;
                Carregar_Grid();
                caltarixCadastro_Validar.Executar_Validar_Cadastro(false);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Loads the entry rows for the invoice in ID, one per expense, from
        /// sp_Dorvevia_Lancamentos_Contabeis_Carregar_Por_Nota.
        /// </summary>
        private void Carregar_Grid()
        {
            // Without an invoice the grid keeps whatever source it already had.
            if (string.IsNullOrEmpty(ID)) return;

            try
            {
                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(
                    Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_Lancamentos_Contabeis_Carregar_Por_Nota");
                // The invoice key is passed as Char, just as in the delete and save procedures.
                sp.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, ID, false);
                conexao.Carregar_Stored_Procedure(sp);
                DataTable dt = sp.Retorno_DataSet.Tables[0];

                // mlanc_Historico sempre editável
                dt.Columns["mlanc_Historico"].ReadOnly = false;

                // The whole DataTable is replaced, so any unsaved edits in the grid are discarded
                // on each reload.
                this.gridControl_Lancamentos.DataSource = dt;
                conexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Salvar / Fechar

        /// <summary>
        /// Commits the grid edit, validates, checks the balance, then replaces all of the invoice's
        /// entries in one transaction; each failed check shows a message and returns without
        /// touching the database.
        /// </summary>
        private void Salvar()
        {
            // Pushes the value still in an open cell editor into the DataTable; without this, the
            // cell being typed in would be left out of the totals and the save.
            this.gridView_Lancamentos.PostEditor();
            this.gridView_Lancamentos.CloseEditor();
            this.gridView_Lancamentos.UpdateCurrentRow();

            // Passing true here gives a result that stops the save when validation fails.
            if (!caltarixCadastro_Validar.Executar_Validar_Cadastro(true)) return;

            // Verifica se há nota selecionada
            if (string.IsNullOrEmpty(ID))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Selecione uma Nota Fiscal antes de salvar.",
                    "Atenção",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Relies on the grid being bound to the DataTable that Carregar_Grid created.
            DataTable dt_gridControl = (DataTable)this.gridControl_Lancamentos.DataSource;

            // Valida balanço antes de salvar
            bool temLinhaPreenchida = false;
            // Empty cells count as zero, and only rows with a positive debit or credit add to the
            // totals, matching the rows the save loop writes. Rows (100, 0), (0, 60) and (0, 40)
            // give 100 against 100.
            decimal totalDebito = 0;
            decimal totalCredito = 0;

            foreach (DataRow row in dt_gridControl.Rows)
            {
                decimal vDeb = row["mlanc_valor_debito"] == DBNull.Value
                    ? 0m : Convert.ToDecimal(row["mlanc_valor_debito"]);
                decimal vCred = row["mlanc_valor_credito"] == DBNull.Value
                    ? 0m : Convert.ToDecimal(row["mlanc_valor_credito"]);

                if (vDeb > 0 || vCred > 0)
                {
                    temLinhaPreenchida = true;
                    totalDebito += vDeb;
                    totalCredito += vCred;
                }
            }

            if (!temLinhaPreenchida)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Informe ao menos um valor de débito ou crédito maior que zero.",
                    "Atenção",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // A difference of up to one cent is accepted: debit 100.00 against credit 99.99
            // passes, while 99.98 is rejected.
            if (Math.Abs(totalDebito - totalCredito) > 0.01m)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format(
                        "A soma dos débitos (R$ {0:N2}) deve ser igual à soma dos créditos (R$ {1:N2}).\n\n" +
                        "Diferença: R$ {2:N2}",
                        totalDebito, totalCredito, Math.Abs(totalDebito - totalCredito)),
                    "Atenção - Lançamento Contábil Desbalanceado",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                // The key is read from the lookup and trimmed of padding; it holds the same value
                // that was copied into ID.
                string fiou_pkey = gridLookUpEdit_Nota.EditValue.ToString().Trim();
                // One timestamp is shared by every row written in this save.
                DateTime dataAtual = DateTime.Now;

                // The delete and the inserts run as one unit: either all take effect or none do.
                using (var scope = new System.Transactions.TransactionScope())
                {
                // The connection is created inside the scope; a SqlClient connection opened there
                // joins the ambient transaction, so the delete and the inserts share its outcome.
                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(
                    Util.Logon.String_Conexao);

                // Excluir lançamentos existentes desta nota
                CALTARIX.Stored_Procedure sp_del = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_Lancamentos_Contabeis_Excluir_Por_Nota");
                sp_del.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, fiou_pkey, false);
                // Every existing entry for the invoice is deleted first, so rows that are now
                // empty disappear from the database rather than keeping old values.
                conexao.Executar_Stored_Procedure(sp_del);

                // Salvar novos lançamentos — apenas linhas com valor preenchido
                foreach (DataRow row in dt_gridControl.Rows)
                {
                    decimal vDeb = row["mlanc_valor_debito"] == DBNull.Value
                        ? 0m : Convert.ToDecimal(row["mlanc_valor_debito"]);
                    decimal vCred = row["mlanc_valor_credito"] == DBNull.Value
                        ? 0m : Convert.ToDecimal(row["mlanc_valor_credito"]);

                    // Uses the same skip rule as the balance pass, so the rows written are exactly
                    // those that were summed.
                    if (vDeb <= 0 && vCred <= 0) continue;

                    CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(
                        "sp_Dorvevia_Lancamentos_Contabeis_Salvar");
                    sp.Adicionar_Parametro("@mlanc_fiou_fkey",
                        SqlDbType.Char, fiou_pkey, false);
                    // A row without mdesp_id makes this conversion throw; the scope is then left
                    // without Complete and the delete is rolled back.
                    sp.Adicionar_Parametro("@mlanc_mdesp_id",
                        SqlDbType.Int, Convert.ToInt32(row["mdesp_id"]), false);
                    sp.Adicionar_Parametro("@mlanc_data",
                        SqlDbType.DateTime, dataAtual, false);
                    sp.Adicionar_Parametro("@mlanc_conta_debito",
                        SqlDbType.VarChar,
                        row["mlanc_conta_debito"] ?? DBNull.Value, false);
                    sp.Adicionar_Parametro("@mlanc_conta_credito",
                        SqlDbType.VarChar,
                        row["mlanc_conta_credito"] ?? DBNull.Value, false);
                    sp.Adicionar_Parametro("@mlanc_Historico",
                        SqlDbType.VarChar,
                        row["mlanc_Historico"] ?? DBNull.Value, false);
                    sp.Adicionar_Parametro("@mlanc_valor_debito",
                        SqlDbType.Decimal, vDeb, false);
                    sp.Adicionar_Parametro("@mlanc_valor_credito",
                        SqlDbType.Decimal, vCred, false);

                    conexao.Executar_Stored_Procedure(sp);
                }

                conexao.Fechar();
                conexao = null;
                // Complete marks the work for commit when the scope is disposed at the end of the
                // using; any exception before this point makes disposal roll back.
                scope.Complete();
                }

                // The success message and closing happen only after the commit, so on an error the
                // form stays open with the user's edits.
                Util.Mensagem.Exibir_Informacao("Lançamento salvo com sucesso!");

                // OK tells the caller that the entries were saved.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Closes with Cancel, so the caller can tell that nothing was saved.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Importar_Excel

        /// <summary>
        /// Wired to the Importar Excel button in the designer.
        /// </summary>
        private void SimpleButton_Importar_Excel_Click(object sender, EventArgs e)
        {
            Importar_Excel();
        }

        /// <summary>
        /// Reads the spreadsheet, suggests an expense for each line, lets the user review the
        /// matches, and hands the confirmed result to Aplicar_Resultado_Importacao. Nothing is
        /// written to the grid if the user cancels or an error occurs.
        /// </summary>
        private void Importar_Excel()
        {
            // An invoice is required because its partner keys decide which aliases are used for
            // matching.
            if (string.IsNullOrEmpty(ID))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Selecione uma Nota Fiscal antes de importar a planilha.",
                    "Atenção",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            string arquivo;

            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
            {
                dlg.Filter = "Planilha Excel|*.xls;*.xlsx";
                dlg.Title = "Selecionar Planilha do Despachante";
                // Cancelling the file dialog ends the import with no change.
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                arquivo = dlg.FileName;
            }

            System.Collections.Generic.List<Item_Conferencia_Importacao> itens = null;
            DataTable dt_despesas = null;
            string cust_fkey = null;
            string dist_fkey = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // The spreadsheet is read before any database call, so a file that cannot be read
                // fails early.
                var despesasPlanilha = Util_Importar_Planilha_Despachante.Ler_Despesas(arquivo);

                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Busca cust_fkey e dist_fkey da nota
                CALTARIX.Stored_Procedure sp_parceiro = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_NFe_Nota_Obter_Parceiro");
                sp_parceiro.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, ID, false);
                conexao.Carregar_Stored_Procedure(sp_parceiro);
                DataTable dt_parceiro = sp_parceiro.Retorno_DataSet.Tables[0];
                // If the invoice has no partner row, both keys stay null and are sent as DBNull to
                // the alias query and later to the alias save.
                if (dt_parceiro.Rows.Count > 0)
                {
                    cust_fkey = dt_parceiro.Rows[0]["fiou_cust_fkey"] == DBNull.Value
                        ? (string)null : dt_parceiro.Rows[0]["fiou_cust_fkey"].ToString().Trim();
                    dist_fkey = dt_parceiro.Rows[0]["fiou_dist_fkey"] == DBNull.Value
                        ? (string)null : dt_parceiro.Rows[0]["fiou_dist_fkey"].ToString().Trim();
                }

                // Carrega despesas globais
                CALTARIX.Stored_Procedure sp_desp = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_Despesas_Listar");
                // The full expense list serves both as the base for matching and as the choices
                // offered in the review form.
                conexao.Carregar_Stored_Procedure(sp_desp);
                dt_despesas = sp_desp.Retorno_DataSet.Tables[0];

                // Carrega apelidos do parceiro para usar como prioridade na busca
                CALTARIX.Stored_Procedure sp_ap = new CALTARIX.Stored_Procedure(
                    "sp_Dorvevia_Despesas_Apelido_Listar_Por_Parceiro");
                sp_ap.Adicionar_Parametro("@cust_fkey", SqlDbType.Char,
                    (object)cust_fkey ?? DBNull.Value, false);
                sp_ap.Adicionar_Parametro("@dist_fkey", SqlDbType.Char,
                    (object)dist_fkey ?? DBNull.Value, false);
                conexao.Carregar_Stored_Procedure(sp_ap);
                DataTable dt_apelidos = sp_ap.Retorno_DataSet.Tables[0];

                conexao.Fechar();

                // Dicionário normalizado → mdesp_id (apelidos primeiro, depois normal)
                var dic = new System.Collections.Generic.Dictionary<string, int>();
                // Keys are normalized descriptions; when two expenses normalize to the same text,
                // the first one listed keeps the key.
                foreach (DataRow dr in dt_despesas.Rows)
                {
                    string chave = Util_Importar_Planilha_Despachante.Normalizar(
                        dr["mdesp_desc"].ToString());
                    if (!dic.ContainsKey(chave))
                        dic.Add(chave, Convert.ToInt32(dr["mdesp_id"]));
                }
                // Apelidos sobrescrevem o dicionário
                foreach (DataRow dr in dt_apelidos.Rows)
                {
                    // The stored alias is used as it is, without calling Normalizar again, so it
                    // only matches text kept in Normalizar's form.
                    string ap = dr["mdap_desc_normalizada"].ToString();
                    // The indexer overwrites, so an alias wins over an expense description: if a
                    // description maps a key to id 5 and an alias maps the same key to 9, 9 is
                    // suggested.
                    dic[ap] = Convert.ToInt32(dr["mdap_mdesp_id"]);
                }

                itens = new System.Collections.Generic.List<Item_Conferencia_Importacao>();
                foreach (Item_Despesa_Planilha itemPlan in despesasPlanilha)
                {
                    string norm = Util_Importar_Planilha_Despachante.Normalizar(itemPlan.Descricao_Original);
                    // Lines with no match get 0. Mdesp_Id_Sugestao_Original keeps this suggestion
                    // next to the id the user may change during review.
                    int mdespId = dic.ContainsKey(norm) ? dic[norm] : 0;

                    itens.Add(new Item_Conferencia_Importacao
                    {
                        Descricao_Original = itemPlan.Descricao_Original,
                        Valor = itemPlan.Valor_RS,
                        Mdesp_Id = mdespId,
                        Mdesp_Id_Sugestao_Original = mdespId
                    });
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On error the review dialog is never opened; finally still ends the busy state.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Abre tela de conferência
            using (frmLancamento_Importar_Excel frm = new frmLancamento_Importar_Excel())
            {
                // The review form receives the suggested items and the expense table it uses for
                // picking an expense.
                frm.Carregar(itens, dt_despesas);
                // Cancelling the review leaves the grid untouched.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                // Aplica os valores na grid
                Aplicar_Resultado_Importacao(frm.Resultado,
                    cust_fkey, dist_fkey);
            }
        }

        /// <summary>
        /// Writes the reviewed values into the grid's DataTable and saves aliases where the review
        /// calls for it. The grid values are only in memory until Salvar; the aliases are written
        /// right away, on their own connection and outside any transaction.
        /// </summary>
        private void Aplicar_Resultado_Importacao(
            System.Collections.Generic.List<Resultado_Item_Importacao> resultado,
            string custFkey, string distFkey)
        {
            // An empty or missing result does nothing, not even ask for confirmation.
            if (resultado == null || resultado.Count == 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma a importação? Os valores já preenchidos para as despesas importadas serão substituídos.") ==
                System.Windows.Forms.DialogResult.No) return;

            DataTable dt = (DataTable)this.gridControl_Lancamentos.DataSource;

            try
            {
                Util.Trabalho.Iniciar(true);

                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (var item in resultado)
                {
                    // Aplica valor na linha da grid (pelo mdesp_id)
                    DataRow[] rows = dt.Select(
                        string.Format("mdesp_id = {0}", item.Mdesp_Id));

                    if (rows.Length > 0)
                    {
                        // Type "D" fills the debit column and any other type fills credit, so an
                        // expense of type D with value 150 gets debit 150. Values replace rather
                        // than add: when two spreadsheet lines point to the same expense, the
                        // later one wins.
                        string tipo = rows[0]["mdesp_tipo"].ToString().Trim();
                        if (tipo == "D")
                            rows[0]["mlanc_valor_debito"] = item.Valor;
                        else
                            rows[0]["mlanc_valor_credito"] = item.Valor;
                    }

                    // Grava apelido se o usuário trocou o vínculo
                    if (item.Precisa_Gravar_Apelido)
                    {
                        // The alias is stored with the same Normalizar output that Importar_Excel
                        // looks up, so the next import from this partner matches this line
                        // directly.
                        CALTARIX.Stored_Procedure sp_ap = new CALTARIX.Stored_Procedure(
                            "sp_Dorvevia_Despesas_Apelido_Salvar");
                        sp_ap.Adicionar_Parametro("@cust_fkey", SqlDbType.Char,
                            (object)custFkey ?? DBNull.Value, false);
                        sp_ap.Adicionar_Parametro("@dist_fkey", SqlDbType.Char,
                            (object)distFkey ?? DBNull.Value, false);
                        sp_ap.Adicionar_Parametro("@desc_normalizada", SqlDbType.VarChar,
                            Util_Importar_Planilha_Despachante.Normalizar(
                                item.Descricao_Original), false);
                        sp_ap.Adicionar_Parametro("@mdesp_id",
                            SqlDbType.Int, item.Mdesp_Id, false);
                        conexao.Executar_Stored_Procedure(sp_ap);
                    }
                }

                conexao.Fechar();
                // Redraws the grid so the new values and footer totals show.
                this.gridView_Lancamentos.RefreshData();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        #endregion

    }
}
