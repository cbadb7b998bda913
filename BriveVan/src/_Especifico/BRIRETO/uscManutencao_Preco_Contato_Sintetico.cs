/*
 * Lists product quotations per supplier, loaded from a stored procedure, and lets the user
 * maintain them. The user can edit a unit price inline, which is saved at once; mark one quotation
 * as the preferred one for its product; and import quotations from an Excel sheet. The host calls
 * Criar_Ribbon to build the buttons and store the ribbon, then Carregar, which sets up the grid on
 * the first call and reloads data on every call. Gerenciar_Ribbon looks up the preferred button in
 * the stored ribbon, so Criar_Ribbon comes before Carregar for the button state to be set. Each
 * database action opens its own ConexaoSqlClient from Logon.String_Conexao and closes it
 * afterwards.
 */
using static CALTARIX.Winforms.Util;
using static BriveVan.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using Trabalho = BriveVan.Util.Trabalho;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.BRIRETO
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Preco_Contato_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon. Gerenciar_Ribbon searches it by item name to enable or disable the
        /// preferred button.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Becomes true after the first Carregar, so the one-time grid setup in
        /// Inicializar_Componentes is not repeated when the data is reloaded.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Preco_Contato_Sintetico()
        {
            InitializeComponent();

            // A row double-click goes to the details handler with null event args, since no ribbon
            // item was clicked on this path.
            this.gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };

            // Focus, selection and filter changes all recheck whether exactly one quotation key is
            // picked, which decides whether the preferred button is enabled.
            this.gridView_Sintetico.FocusedRowChanged += delegate (object s, FocusedRowChangedEventArgs e) {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += delegate (object s, DevExpress.Data.SelectionChangedEventArgs e) {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += delegate (object s, EventArgs e) {
                Gerenciar_Ribbon();
            };
            // Price edits are written to the database as soon as the cell value changes, without a
            // separate save step.
            this.gridView_Sintetico.CellValueChanged += GridView_Sintetico_CellValueChanged;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string Escapar_Sql(object valor)
        {
            return Convert.ToString(valor)?.Replace("'", "''");
        }

        private void GridView_Sintetico_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative row handles belong to non-data rows such as the auto-filter row, which has
            // no quotation key to update.
            if (e.RowHandle < 0) return;

            // Only proq_unit_pric is made editable in Inicializar_Componentes, so this is the only
            // field that needs saving.
            if(e.Column.FieldName == "proq_unit_pric")
            {
                string proq_pkey = gridView_Sintetico.GetRowCellValue(e.RowHandle, "proq_pkey").ToString();
                SQLEdit objSQL = new SQLEdit();
                // The UPDATE targets the single quotation row by its proq_pkey, taken from the
                // edited grid row.
                objSQL.Edit("Product_Quotation", "WHERE proq_pkey = '" + Escapar_Sql(proq_pkey) + "'", SQLEdit.eType.Sql);
                objSQL.Fd("proq_unit_pric", Convert.ToDecimal(e.Value), SQLEdit.eSQLEdit_DataType.Numeric);
                // GETDATE() is passed with the SQL_Relacionado type rather than as a value, so the
                // quotation date comes from the database server's clock when the update runs.
                objSQL.Fd("proq_data_cotacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.SQL_Relacionado);
                objSQL.CreateSQL();
                ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
                con.Executar_Sql(objSQL.SQL);
                con.Fechar();
            }
        }

        private void Inicializar_Componentes()
        {
            // Attaches the options bar to the grid and shows only its columns, export and print
            // buttons.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The grid is marked editable as a whole here; the next calls then limit editing to
            // one field. The search panel, auto filter and zebra rows are turned on.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, atributos);
            // Leaves proq_unit_pric as the only editable column, matching the single field handled
            // in GridView_Sintetico_CellValueChanged.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, new string[] { "proq_unit_pric" });

            // Sets the initial state of the preferred button before any data is loaded.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            
            // Runs on every call, so calling Carregar again just refreshes the data.
            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Shows a busy state on the grid and runs the stored procedure without parameters. It
        /// binds the first result table, optionally focuses the row whose ID matches the argument,
        /// then closes the connection and refreshes the button state.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Sintetico);

            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_BRIRETO_uscManutencao_Preco_Contato_Sintetico_Atualizar_Grid");
            con.Carregar_Stored_Procedure(objStored_Procedure);

            // The whole data source is replaced, so the previous focus and selection do not carry
            // over. That is why the optional refocus follows.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan where the first match wins. The comparison is on upper-cased
                // strings, so "abc" matches "ABC".
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {

                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            con.Fechar();

            // The reload can change the focused or selected rows, so the button state is
            // recomputed.
            this.Gerenciar_Ribbon();

            ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Sintetico);

          }

        /// <summary>
        /// Enables the preferred button only when exactly one proq_pkey is picked. For example, two
        /// selected rows give a count of 2 and the button is disabled. Any exception while reading
        /// the keys also disables it.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                var selectedItems = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "proq_pkey", false);
                
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Preferencial").Enabled = selectedItems.Count == 1;
                
            }
            catch
            {
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Preferencial").Enabled = false;
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon. It then builds a Principal group with the
        /// preferred and import buttons, and a Fechar group with a close button.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region Principal
            RibbonPageGroup objRibbonPageGroup_Principal = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            // The item name barButtonItem_Preferencial must match the name that Gerenciar_Ribbon
            // searches for.
            BarButtonItem objBotao_Preferencial = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Principal, "Tornar Preferencial", "barButtonItem_Preferencial", Icones_16.Ok, Icones_32.Ok, null);
            objBotao_Preferencial.ItemClick += ObjBotao_Preferencial_ItemClick;

            BarButtonItem objBotao_Importar = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Principal, "Importar Registros", "barButtonItem_Importar", Icones_16.Exportar_XLS, Icones_32.Exportar_XLS, null);

            objBotao_Importar.ItemClick += ObjBotao_Importar_ItemClick;

            #endregion

            #region Fechar
            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objRibbonPageGroup_Fechar);

            // Closing the button's page closes the whole hosting form.
            objBotao_Fechar.ItemClick += delegate { ParentForm.Close(); };
            #endregion

        }

        /// <summary>
        /// Reads the first worksheet of the chosen Excel file and collects each row's fields by
        /// header text. It then inserts one quotation per supplier column that holds a valid code,
        /// and finally reloads the grid. Each insert commits on its own, so rows processed before
        /// an exception stay saved. The exception itself ends the busy state and goes to
        /// Erros.Processar_Erro.
        /// </summary>
        private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Trabalho.Iniciar();

                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = "c:\\";
                    fileDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                    fileDialog.FilterIndex = 2;
                    fileDialog.RestoreDirectory = true;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        var objExcelDataExcelDataSource = new DevExpress.DataAccess.Excel.ExcelDataSource();
                        objExcelDataExcelDataSource.FileName = fileDialog.FileName;
                        // Selects the worksheet by index 0, i.e. the first sheet in the file.
                        var objExcelWorksheetSettings = new DevExpress.DataAccess.Excel.ExcelWorksheetSettings(0, "");
                        objExcelDataExcelDataSource.SourceOptions = new DevExpress.DataAccess.Excel.ExcelSourceOptions(objExcelWorksheetSettings);
                        objExcelDataExcelDataSource.Fill();

                        // The filled data source is read as a list of rows, whose columns are then
                        // looked up by header name.
                        DevExpress.DataAccess.Native.Excel.DataView objDataView = (((IListSource)objExcelDataExcelDataSource).GetList()) as DevExpress.DataAccess.Native.Excel.DataView;

                        for (int i = 0; i < objDataView.Count; i++)
                        {
                            DevExpress.DataAccess.Native.Excel.ViewRow objViewRow = objDataView[i]
                                                                                    as DevExpress.DataAccess.Native.Excel.ViewRow;

                            // Per-row defaults apply when a header is missing. The product stays
                            // empty, the cost and IPI stay 0, the date is the current time, and
                            // suppliers stay empty, so those suppliers are skipped.
                            string descricao = string.Empty;
                            string produto = string.Empty;
                            decimal custo = default;
                            decimal ipi = default;
                            string forn1 = string.Empty, forn2 = string.Empty, forn3 = string.Empty, forn4 = string.Empty, forn5 = string.Empty;
                            DateTime data_cotacao = DateTime.Now;
                            // Headers are matched by exact, case- and accent-sensitive text.
                            // Columns with any other header are ignored.
                            foreach (DevExpress.DataAccess.Native.Excel.ViewColumn item in objDataView.Columns)
                            {
                                if(item.Name.ToString() == "Descrição")
                                {
                                    descricao = item.GetValue(objViewRow).ToString();
                                }

                                if (item.Name.ToString() == "Produto")
                                {
                                    produto = item.GetValue(objViewRow).ToString();
                                }

                                if (item.Name.ToString() == "Custo de Compra R$")
                                {
                                    // The text is parsed with the current culture; under a
                                    // Brazilian culture "12,50" gives 12.50. A blank or
                                    // non-numeric cell throws and stops the rest of the import.
                                    custo = Convert.ToDecimal(item.GetValue(objViewRow).ToString());
                                }

                                if (item.Name.ToString() == "IPI %")
                                {
                                    ipi = Convert.ToDecimal(item.GetValue(objViewRow).ToString());
                                }

                                if (item.Name.ToString() == "Data Cotação")
                                {
                                    // The date text is also parsed with the current culture. An
                                    // unparsable value throws and ends the import like the cost
                                    // does.
                                    data_cotacao = Convert.ToDateTime(item.GetValue(objViewRow).ToString());
                                }

                                if (item.Name.ToString() == "Forn 1")
                                {
                                    try
                                    {
                                        // The supplier code is parsed as an integer and padded to
                                        // six digits, so 42 becomes "000042". Text that does not
                                        // parse, such as a blank cell, "12A" or "42.0", gives an
                                        // empty code and that supplier is skipped.
                                        forn1 = Convert.ToInt32(item.GetValue(objViewRow).ToString()).ToString("000000");
                                    }
                                    catch (Exception)
                                    {
                                        forn1 = string.Empty;
                                    }
                                }

                                if (item.Name.ToString() == "Forn 2")
                                {
                                    try
                                    {
                                        forn2 = Convert.ToInt32(item.GetValue(objViewRow).ToString()).ToString("000000");
                                    }
                                    catch (Exception)
                                    {
                                        forn2 = string.Empty;
                                    }
                                }

                                if (item.Name.ToString() == "Forn 3")
                                {
                                    try
                                    {
                                        forn3 = Convert.ToInt32(item.GetValue(objViewRow).ToString()).ToString("000000");
                                    }
                                    catch (Exception)
                                    {
                                        forn3 = string.Empty;
                                    }
                                }

                                if (item.Name.ToString() == "Forn 4")
                                {
                                    try
                                    {
                                        forn4 = Convert.ToInt32(item.GetValue(objViewRow).ToString()).ToString("000000");
                                    }
                                    catch (Exception)
                                    {
                                        forn4 = string.Empty;
                                    }
                                }

                                if (item.Name.ToString() == "Forn 5")
                                {
                                    try
                                    {
                                        forn5 = Convert.ToInt32(item.GetValue(objViewRow).ToString()).ToString("000000");
                                    }
                                    catch (Exception)
                                    {
                                        forn5 = string.Empty;
                                    }
                                }
                            }
                            // Called for all five supplier slots. Insert_Product_Quotation returns
                            // at once for an empty code, so a row with two valid suppliers inserts
                            // two quotations.
                            Insert_Product_Quotation(produto, forn1, custo, ipi, data_cotacao);
                            Insert_Product_Quotation(produto, forn2, custo, ipi, data_cotacao);
                            Insert_Product_Quotation(produto, forn3, custo, ipi, data_cotacao);
                            Insert_Product_Quotation(produto, forn4, custo, ipi, data_cotacao);
                            Insert_Product_Quotation(produto, forn5, custo, ipi, data_cotacao);
                        }
                    }
                }

                Trabalho.Descansar();

                Atualizar_Grid();

            }
            catch (Exception es)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(es);
            }
        }

        /// <summary>
        /// Looks up the product and the supplier by code and returns silently if either is not
        /// found. Otherwise, in one transaction, it replaces any quotation for that product and
        /// supplier pair with a new row built from the imported values and fixed defaults.
        /// </summary>
        private void Insert_Product_Quotation(string produto, string Forn, decimal custo, decimal ipi, DateTime Data_Cotacao)
        {
            if (Forn == string.Empty)
                return;

            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            StringBuilder sb = new StringBuilder();

            clsFornecedor objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, con);
            clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, con);

            objProduto.Codigo = produto;

            // An unknown product code skips this supplier after closing the connection; nothing is
            // written.
            if (!objProduto.Carregar_Por_Codigo())
            {
                con.Fechar();
                return;
            }

            objFornecedor.Codigo = Forn;

            if (!objFornecedor.Carregar_Por_Codigo())
            {
                con.Fechar();
                return;
            }

            if (Forn != string.Empty)
            {
                con.Transacao_Begin();

                // Deleting first means that importing the same product and supplier again replaces
                // their quotation instead of adding a second one.
                con.Executar_Sql($"DELETE from Product_Quotation where proq_prod_fkey = '{Escapar_Sql(objProduto.Pkey)}' and proq_dist_fkey = ('{Escapar_Sql(objFornecedor.ID)}')");

                //Insert
                var objSQL = new SQLEdit();
                objSQL.AddNew("Product_Quotation", SQLEdit.eType.Sql);

                objSQL.Fd("proq_pkey", Guid.NewGuid().ToString());
                objSQL.Fd("proq_regi_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.DateTime_Sql_Server_Equivalent);
                objSQL.Fd("proq_data_cotacao", Data_Cotacao, SQLEdit.eSQLEdit_DataType.DateTime_Sql_Server_Equivalent);
                objSQL.Fd("proq_prod_fkey", objProduto.Pkey);
                objSQL.Fd("proq_dist_fkey", objFornecedor.ID);

                sb = new StringBuilder();
                // The sequence is the highest proq_sequ for this supplier plus one. ISNULL makes a
                // supplier's first quotation get 1, and a maximum of 7 gives 8.
                sb.Append($"select isnull(max(proq_sequ),0) as seq from Product_Quotation where proq_dist_fkey = '{Escapar_Sql(objFornecedor.ID)}'");
                var ds_result = con.Carregar_DataSet(sb.ToString());
                var seq = Convert.ToInt32(ds_result.Tables[0].Rows[0]["seq"]) + 1;

                objSQL.Fd("proq_sequ", seq, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_unit_pric", custo, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_ipi", ipi, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_entrega", 0);
                objSQL.Fd("proq_cuse_fkey", "0100100001");
                // The cost without tax is set to the same imported cost, and ICMS is set to 0
                // below.
                objSQL.Fd("proq_cust_sem_imposto", custo, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_icms", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                // Imported quotations start as not preferred; only ObjBotao_Preferencial_ItemClick
                // sets the flag.
                objSQL.Fd("proq_preferencial", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_qty", 1, SQLEdit.eSQLEdit_DataType.Numeric);

                sb = new StringBuilder();
                // proq_id is the highest value across the whole table plus one, so 120 becomes 121
                // and an empty table gives 1.
                sb.Append(string.Format($"select isnull(MAX(proq_id),0) as id from Product_Quotation"));
                ds_result = con.Carregar_DataSet(sb.ToString());
                var proq_id = Convert.ToInt32(ds_result.Tables[0].Rows[0]["id"]) + 1;

                objSQL.Fd("proq_id", proq_id, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.Fd("proq_desconto", 0, SQLEdit.eSQLEdit_DataType.Numeric);

                objSQL.CreateSQL();
                // The INSERT runs on the same connection as the DELETE, inside the open
                // transaction, so the commit below applies both together.
                con.Executar_Sql(objSQL.SQL);

                con.Transacao_Commit(false);
            }
            con.Fechar();

        }

        /// <summary>
        /// Makes the focused quotation the only preferred one for its product. In one transaction
        /// it clears the flag on all of that product's quotations, then sets it on the focused row,
        /// and afterwards reloads the grid.
        /// </summary>
        private void ObjBotao_Preferencial_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing when no data row is focused.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Answering No leaves every flag unchanged.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o fornecedor selecionado como sendo o preferencial para este produto?") == DialogResult.No)
                return;

            ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Sintetico);

            string sPkey = gridView_Sintetico.GetFocusedRowCellValue("proq_pkey").ToString();
            string sDist_Fkey = gridView_Sintetico.GetFocusedRowCellValue("proq_dist_fkey").ToString();
            string sProd_Fkey = gridView_Sintetico.GetFocusedRowCellValue("proq_prod_fkey").ToString();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            objConexao.Transacao_Begin();

            // The order matters: clearing the product's flags after setting the new one would also
            // clear the new flag.
            string sSQL = "UPDATE Product_Quotation SET proq_preferencial = 0 WHERE proq_prod_fkey = '" + Escapar_Sql(sProd_Fkey) + "'";
            objConexao.Executar_Sql(sSQL);

            sSQL = "UPDATE Product_Quotation SET proq_preferencial = 1 WHERE proq_pkey = '" + Escapar_Sql(sPkey) + "'";
            objConexao.Executar_Sql(sSQL);

            objConexao.Transacao_Commit(false);
            Atualizar_Grid();
            ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Sintetico);

            objConexao.Fechar();
        }
        /// <summary>
        /// Reached by a grid double-click, in which case e is null.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
    }
}
