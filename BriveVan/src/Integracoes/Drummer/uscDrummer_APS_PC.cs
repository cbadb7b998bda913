/*
 * Shows buy-suggestion rows from a stored procedure in an editable grid and writes each cell edit
 * straight back to its table row. The same grid can instead show an older list, saved as XML,
 * read-only. Gerar Pedidos stamps the checked rows with a fresh tag and refuses to go on if any of
 * them already has an order number. It then builds one purchase order per supplier code, merging
 * rows by product, and writes each new order number back onto the rows that fed it. A second tab
 * lists purchase orders from another procedure, with three editable text columns that are also
 * written through. The host calls Criar_Ribbon to create the buttons and Carregar to set up and
 * load; Gerenciar_Ribbon turns the buttons on or off from the tab, the list mode and the
 * selection, using the ribbon reference and myDataSet that the members share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Compras.Manutencao_Pedido_Compra;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Integracoes.Drummer
{
    /// <summary>
    /// Lists buy suggestions for editing and turns them into purchase orders, one per supplier. A
    /// second tab lists the orders created.
    /// </summary>
    public class uscDrummer_APS_PC : UserControl
    {
        #region Campos de Windows Forms

        /// <summary>
        /// Set by Criar_Ribbon. While it is null, Gerenciar_Ribbon does nothing.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Guards the one-time setup in Carregar().
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Data of the live list as last loaded. It is null while a saved snapshot is shown.
        /// </summary>
        private DataSet myDataSet;

        /// <summary>
        /// Owns the SVG image collection and the two popup containers, which are created with it as
        /// their container; Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Image keys added in InitializeComponent are looked up by name in Criar_Ribbon, so a key
        /// renamed in one place must be renamed in the other.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Drummer;
        /// <summary>
        /// Bound to the first table of myDataSet in live mode, or to a table read from a saved
        /// list's XML in saved mode.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_PC;
        /// <summary>
        /// Its checked rows feed Gerar Pedidos, Alterar Fornecedor and Excluir, and its
        /// CellValueChanged handler writes edits to the database.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_PC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Compared with the delivery date by the red-bold format rule set up in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Necessidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        /// <summary>
        /// Bound to drtoc_id but not made visible; the handlers read that field to find the table
        /// row for a grid row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Its value is a drocs_id once Inicializar_Componentes sets ValueMember, and its list is
        /// filled by Carregar(ConexaoSqlClient).
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Salvo;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        /// <summary>
        /// Holds "ATUAL" or "SALVA", the item values set in InitializeComponent, which start on
        /// "ATUAL".
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Lista;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedidos;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_PC;
        private DevExpress.XtraGrid.GridControl gridControl_Gerados;
        /// <summary>
        /// Bound to the orders procedure's result; its buyo_id field is the key for edits, printing
        /// and details.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Gerados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        /// <summary>
        /// Bound to prod_memo with a minimum width of 300 but not made visible by default.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;

        #endregion

        #region Construtores

        /// <summary>
        /// Only wires the event handlers; both grids stay empty until the host calls Carregar.
        /// </summary>
        public uscDrummer_APS_PC()
        {
            // Must run before the subscriptions below, because the handlers attach to controls
            // that InitializeComponent creates.
            InitializeComponent();

            // Reloads only the grid of the tab now shown.
            xtraTabControl_Main.SelectedPageChanged += delegate { Atualizar_Grid(); };

            // Both buttons call the same method, which picks its query from the selected tab, so
            // each button reloads only the grid on its own page.
            simpleButton_Atualizar.Click += delegate { Atualizar_Grid(); };
            simpleButton_Atualizar_PC.Click += delegate { Atualizar_Grid(); };

            // "ATUAL" shows the live, editable list. "SALVA" empties the grid and waits for a
            // snapshot to be picked in the lookup. myDataSet is nulled there, and Save List is
            // disabled in that mode because it serializes myDataSet.
            radioGroup_Lista.EditValueChanged += delegate
            {
                // EditValue is an object, so it is turned into a string and compared with the item
                // values of the radio group.
                if (radioGroup_Lista.EditValue.ToString() == "ATUAL")
                {
                    // Clearing the lookup fires its handler, which empties the grid. The reload
                    // comes after that, so the fresh data is not wiped by the handler.
                    searchLookUpEdit_Salvo.EditValue = null;
                    // Live rows may be edited again, and each edit goes through the
                    // CellValueChanged handler below.
                    gridView_PC.OptionsBehavior.Editable = true;
                    Atualizar_Grid();
                }
                else
                {
                    // Turning editing off keeps the CellValueChanged handler from firing while a
                    // saved list is shown.
                    gridView_PC.OptionsBehavior.Editable = false;
                    // The grid stays empty until a saved list is picked; RefreshDataSource makes
                    // the change show at once.
                    gridControl_PC.DataSource = null;
                    gridControl_PC.RefreshDataSource();
                    myDataSet = null;
                }

                // Exactly one of the two controls is enabled for either value: Refresh in live
                // mode, the lookup in saved mode.
                simpleButton_Atualizar.Enabled = radioGroup_Lista.EditValue.ToString() == "ATUAL";
                searchLookUpEdit_Salvo.Enabled = radioGroup_Lista.EditValue.ToString() == "SALVA";

                // Recomputed here because live and saved modes enable different sets of buttons.
                Gerenciar_Ribbon();
            };

            // Loads a saved snapshot into a separate DataSet, not into myDataSet. The grid is
            // read-only in this mode, so no snapshot value is written back to the database.
            searchLookUpEdit_Salvo.EditValueChanged += delegate
            {
                // Null comes from the user clearing the lookup or from the "ATUAL" branch above
                // resetting it; either way the grid is emptied and nothing is queried.
                if (searchLookUpEdit_Salvo.EditValue == null)
                {
                    gridControl_PC.DataSource = null;
                    gridControl_PC.RefreshDataSource();
                    return;
                }

                // Declared before the try so the finally block can close it even when opening or
                // querying throws.
                ConexaoSqlClient conexao = null;

                try
                {
                    // The busy state started here is ended on both the success path and the catch
                    // path below.
                    Util.Trabalho.Iniciar(true);
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    StringBuilder objSQL = new StringBuilder();
                    objSQL.AppendLine("SELECT drocs_dataset");
                    objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra_Saves");
                    // The lookup value is the drocs_id. Convert.ToInt64 makes a non-numeric value
                    // throw before the query runs.
                    objSQL.AppendLine($"WHERE drocs_id = {Convert.ToInt64(searchLookUpEdit_Salvo.EditValue)}");

                    // The saved XML comes back as one text column of one row.
                    DataSet objDataSet = conexao.Carregar_DataSet(objSQL.ToString());

                    // A fresh DataSet, so myDataSet, which stays null in saved mode, is never
                    // touched.
                    DataSet objDS_Retorno = new DataSet();

                    // The query must return one row. An unknown ID makes Rows[0] throw, and the
                    // catch below reports it.
                    using (StringReader objSR = new StringReader(objDataSet.Tables[0].Rows[0]["drocs_dataset"].ToString()))
                    {
                        // The XML was written with its schema by Save List, so ReadXml rebuilds
                        // the columns with their types before it loads the rows.
                        objDS_Retorno.ReadXml(objSR);
                    }

                    // Only the first table of the saved list is shown, matching the one table the
                    // live grid binds.
                    gridControl_PC.DataSource = objDS_Retorno.Tables[0];

                    // Ends the busy state on success; the catch does the same on failure.
                    Util.Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closed only when open, because the connection may never have opened if the
                    // constructor threw.
                    if (conexao != null)
                        if (conexao.Estado_Conexao == ConnectionState.Open)
                            conexao.Fechar();
                }
            };

            // Checking or unchecking rows changes the key count that Gerenciar_Ribbon uses for the
            // row actions.
            gridView_PC.SelectionChanged += delegate { Gerenciar_Ribbon(); };
            // A filter change can alter which rows the key helper returns, so the button states
            // are recomputed.
            gridView_PC.ColumnFilterChanged += delegate { Gerenciar_Ribbon(); };

            // Every cell edit is written at once to the database row with the same drtoc_id. The
            // column Tag gives the SQLEdit data type, so any column made editable must also get a
            // Tag in Inicializar_Componentes, or the cast fails.
            gridView_PC.CellValueChanged += (s, e) =>
            {
                // Each edit opens and closes its own connection.
                ConexaoSqlClient conexao = null;

                try
                {
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // The key comes from the edited row itself, not the focused row. A null value
                    // here makes ToString throw, and the catch reports it.
                    String id = gridView_PC.GetRowCellValue(e.RowHandle, "drtoc_id").ToString();

                    CALTARIX.SQLEdit objSQLEdit = new SQLEdit();

                    // The WHERE clause limits the statement to the one row whose drtoc_id matches.
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + Convert.ToInt64(id));

                    // e.Value is the new cell value and e.Column.FieldName names the table column.
                    // Because of this, an editable grid column's field name must match a real
                    // column of the table.
                    objSQLEdit.Fd(
                        e.Column.FieldName, e.Value,
                        (SQLEdit.eSQLEdit_DataType)e.Column.Tag);

                    // The statement text is built here and read from objSQLEdit.SQL on the next
                    // line.
                    objSQLEdit.CreateSQL();

                    conexao.Executar_Sql(objSQLEdit.SQL);
                }
                catch (Exception ex)
                {
                    // Reported without undoing the grid edit, so the cell keeps the new value; a
                    // reload shows what the table actually holds.
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closes the per-edit connection whether the UPDATE ran or failed.
                    if (conexao != null)
                        if (conexao.Estado_Conexao == ConnectionState.Open)
                            conexao.Fechar();
                }
            };

            // Same write-through as the suggestion grid, here on Buy_Order keyed by buyo_id. Only
            // the three string columns tagged in Inicializar_Componentes are editable.
            gridView_Gerados.CellValueChanged += (s, e) =>
            {
                // Same pattern as the suggestion handler: one connection per edit, opened here and
                // closed in the finally.
                ConexaoSqlClient conexao = null;

                try
                {
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // buyo_id is read from the edited row; the orders grid has a bound ID column
                    // for it.
                    String id = gridView_Gerados.GetRowCellValue(e.RowHandle, "buyo_id").ToString();

                    CALTARIX.SQLEdit objSQLEdit = new SQLEdit();

                    // Only the Buy_Order row with this buyo_id is targeted.
                    objSQLEdit.Edit("Buy_Order", "WHERE buyo_id = " + Convert.ToInt64(id));

                    // The Tag set in Inicializar_Componentes gives each editable column the String
                    // type.
                    objSQLEdit.Fd(
                        e.Column.FieldName, e.Value,
                        (SQLEdit.eSQLEdit_DataType)e.Column.Tag);

                    // Builds the statement before it is executed.
                    objSQLEdit.CreateSQL();

                    conexao.Executar_Sql(objSQLEdit.SQL);
                }
                catch (Exception ex)
                {
                    // A failed edit is only reported; the grid keeps the typed value until the
                    // next reload.
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closes the connection on every path.
                    if (conexao != null)
                        if (conexao.Estado_Conexao == ConnectionState.Open)
                            conexao.Fechar();
                }
            };
        }

        #endregion

        #region Managers

        /// <summary>
        /// One-time setup run from the first call to Carregar().
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Instruções para a GridView
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            // Turns on editing, selection checkboxes and the footer for the suggestion grid; the
            // columns that actually accept input are named next.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_PC, objAtributos);
            // These five field names are the same ones tagged below, so every column opened for
            // input has a data type for the write-through UPDATE.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_PC,
                "drtoc_data_entrega", "drtoc_quantidade", "drtoc_preco", "drtoc_ipi", "drtoc_icms");
            // These tags are read by the CellValueChanged handlers to type the value in the
            // UPDATE.
            gridView_PC.Columns["drtoc_data_entrega"].Tag = SQLEdit.eSQLEdit_DataType.Data;
            gridView_PC.Columns["drtoc_quantidade"].Tag = SQLEdit.eSQLEdit_DataType.Numerico;
            gridView_PC.Columns["drtoc_preco"].Tag = SQLEdit.eSQLEdit_DataType.Numerico;
            gridView_PC.Columns["drtoc_ipi"].Tag = SQLEdit.eSQLEdit_DataType.Numerico;
            gridView_PC.Columns["drtoc_icms"].Tag = SQLEdit.eSQLEdit_DataType.Numerico;
            // Same layout settings as the suggestion grid except that selection checkboxes are off
            // and Exibir_Painel_Busca is set.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Gerados, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,

                Exibir_Painel_Busca = true
            });
            // Three columns of Buy_Order are opened for input here, and each is tagged as a string
            // just below.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Gerados, 
                "buyo_sufixo", "buyo_jo31", "buyo_memo");
            gridView_Gerados.Columns["buyo_sufixo"].Tag = SQLEdit.eSQLEdit_DataType.String;
            gridView_Gerados.Columns["buyo_jo31"].Tag = SQLEdit.eSQLEdit_DataType.String;
            gridView_Gerados.Columns["buyo_memo"].Tag = SQLEdit.eSQLEdit_DataType.String;

            // instrução para a SearchLookUpEdit
            searchLookUpEdit_Salvo.Properties.DisplayMember = "drocs_descricao";
            // drocs_id becomes the lookup's EditValue, which the lookup handler converts to Int64
            // for its query; drocs_descricao is the text the user sees.
            searchLookUpEdit_Salvo.Properties.ValueMember = "drocs_id";
            // Shown whenever EditValue is null, such as after the "ATUAL" branch clears it.
            searchLookUpEdit_Salvo.Properties.NullText = "<NENHUMA LISTA SELECIONADA>";
            // Starts disabled because the radio group opens on "ATUAL".
            searchLookUpEdit_Salvo.Enabled = false;

            // The saved-list lookup is filled only here. A snapshot saved later is not added to
            // the lookup by this control.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Calls the overload that takes a connection, which only fills the lookup, not the
            // parameterless Carregar, so there is no recursion.
            Carregar(conexao);
            // Carregar(ConexaoSqlClient) leaves the connection open for its caller, so it is
            // closed here.
            conexao.Fechar();

            // The options panel works on the suggestion grid only; the orders tab has no such
            // panel.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_PC;
            // Of the panel's buttons, only Colunas and Imprimir are shown; all others are turned
            // off.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
        }

        /// <summary>
        /// Public entry point. The first call sets up the grids and the lookup, and every call
        /// reloads the visible tab.
        /// </summary>
        public void Carregar()
        {
            // Setup runs only while the flag is false, so later calls skip straight to the reload.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Set after the setup returns. If Inicializar_Componentes throws, the flag stays false
            // and the next call runs the setup again.
            myCarregado = true;

            // Runs on every call, so the host can call Carregar again to refresh.
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads the grid of the selected tab only. myDataSet is replaced only for the suggestion
        /// tab, which is the data Save List serializes.
        /// </summary>
        private void Atualizar_Grid()
        {
            // The busy state is ended at the end of this method; callers that started their own
            // busy state also end it themselves.
            Util.Trabalho.Iniciar(true);

            // A new connection for each reload, closed below once the result is held in memory.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStoredProcedure = null;

            // Both conditions are needed: in saved mode the suggestion tab keeps the saved list,
            // and neither branch runs, so nothing is reloaded.
            if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Drummer && radioGroup_Lista.EditValue.ToString() == "ATUAL")
            {
                // Takes no parameters, so every call returns the whole current suggestion list.
                objStoredProcedure = new Stored_Procedure("sp_uscDrummer_APS_PC_Atualizar_Grid");
                conexao.Carregar_Stored_Procedure(objStoredProcedure);
                // The new DataSet replaces the old one, so Save List always serializes the latest
                // load plus any edits made through the grid since then.
                myDataSet = objStoredProcedure.Retorno_DataSet;
                // Binding the table itself means cell edits also land in myDataSet's table, not
                // only in the database.
                gridControl_PC.DataSource = myDataSet.Tables[0];
            }
            else if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Pedidos)
            {
                objStoredProcedure = new Stored_Procedure("sp_uscDrummer_APS_PC_Atualizar_Grid_PC");
                conexao.Carregar_Stored_Procedure(objStoredProcedure);
                // Bound directly to the result table and not kept in a field, since nothing else
                // in this control reads it.
                gridControl_Gerados.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
            }

            // The filled DataSet stays usable after the connection closes, so the grids keep their
            // data.
            conexao.Fechar();
            conexao = null;

            // A new row set can change the checked keys, so the buttons are recomputed.
            Gerenciar_Ribbon();

            // Ends the busy state started at the top of this method.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Saved snapshots come newest first. The inner joins drop any snapshot whose session or
        /// user row cannot be found.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao)
        {
            StringBuilder objSQL = new StringBuilder();
            // cuse_alia is the user column shown in the lookup's third column, next to the
            // description and date.
            objSQL.AppendLine("SELECT Drummer_Retorno_Ordens_Compra_Saves.*, cuse_alia");
            objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra_Saves");
            objSQL.AppendLine("INNER JOIN CALTARIX_Sessao ON drocs_sessa_id = sessa_id");
            objSQL.AppendLine("INNER JOIN CALTARIX_User ON sessa_cuse_fkey = cuse_pkey");
            objSQL.AppendLine("ORDER BY drocs_data DESC");

            // The caller owns objConexao; this method neither opens nor closes it.
            DataSet objDataSet = objConexao.Carregar_DataSet(objSQL.ToString());

            // Replaces the lookup's list as a whole; the current EditValue is left as it is.
            searchLookUpEdit_Salvo.Properties.DataSource = objDataSet.Tables[0];
        }

        /// <summary>
        /// Enables ribbon buttons from the selected tab, list mode and grid selection. Does nothing
        /// until Criar_Ribbon has stored the ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            #region Ribbon

            // Lets the grid and radio handlers call this before the host has created the ribbon.
            if (myRibbonControl == null)
                return;

            // Any exception here, such as a button name not found, is ignored and leaves the
            // buttons as they were.
            try
            {
                // Each branch sets the same seven button names, so switching tabs leaves no button
                // with a state from the other tab.
                if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Drummer)
                {
                    // The order buttons read the orders grid, so they are always off on the
                    // suggestion tab.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = false;

                    // A saved snapshot is read-only, so every action that changes data is turned
                    // off.
                    if (radioGroup_Lista.EditValue.ToString() == "SALVA")
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_PC").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Fornecedor").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calcular").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;
                    }
                    else
                    {
                        // Row actions need at least one key. Save and Calcular work on the whole
                        // list, so they stay on in live mode.
                        List<String> pkeys = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_codigo", true);

                        // The row actions need at least one key; a count of zero turns them off.
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_PC").Enabled = pkeys.Count > 0;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Fornecedor").Enabled = pkeys.Count > 0;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calcular").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = pkeys.Count > 0;
                    }
                }
                else if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Pedidos)
                {
                    // The five suggestion actions all act on the suggestion grid, so on the orders
                    // tab they are always off.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_PC").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Fornecedor").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calcular").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;

                    // Only the focused or selected order rows count; the orders grid has no
                    // checkboxes.
                    List<String> pkeys = gridView_Gerados.CALTARIX_Pegar_Chaves("buyo_id");

                    // Details and print act on a single order, so they need exactly one key.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = pkeys.Count == 1;
                    // Two or more keys turn these off as well as zero keys.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = pkeys.Count == 1;
                }
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Must be called by the host before the buttons respond. The names given here are the ones
        /// Gerenciar_Ribbon looks up, so both must stay in step.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {   
            // Guarda a instância do Ribbon
            myRibbonControl = objRibbonPage.Ribbon;

            // Criar_Ribbon does not call Gerenciar_Ribbon, so the button states first follow the
            // next reload, tab change or selection change.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");

            objGrupo.Tag = "##";

            // The name argument is the key that Gerenciar_Ribbon searches for, and the image key
            // must exist in svgImageCollection.
            DevExpress.XtraBars.BarButtonItem objBotao_Gerar_PC = objGrupo.CALTARIX_Criar_Botao("Gerar Pedidos", "barButtonItem_Gerar_PC", svgImageCollection["weather_lightning"], null, true, false);
            // Handlers are attached once here; calling Criar_Ribbon twice would create a second
            // set of buttons.
            objBotao_Gerar_PC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(objBotao_Gerar_PC_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Alterar_Fornecedor = objGrupo.CALTARIX_Criar_Botao("Alterar Fornecedor", "barButtonItem_Alterar_Fornecedor", svgImageCollection["bo_lead"], null, true, false);
            objBotao_Alterar_Fornecedor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Alterar_Fornecedor_ItemClick);

            // Acts on myDataSet, so Gerenciar_Ribbon keeps it off in saved mode, where myDataSet
            // is null.
            DevExpress.XtraBars.BarButtonItem objBotao_Salvar_Lista = objGrupo.CALTARIX_Criar_Botao("Salvar Lista", "barButtonItem_Salvar", svgImageCollection["saveas"], null, true, false);
            objBotao_Salvar_Lista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Salvar_Lista_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Calcular = objGrupo.CALTARIX_Criar_Botao("Calcular Ultima Compra", "barButtonItem_Calcular", svgImageCollection["calcdefault"], null, true, false);
            objBotao_Calcular.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Calcular_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = objGrupo.CALTARIX_Criar_Botao("Excluir Registro", "barButtonItem_Excluir", svgImageCollection["delete"], null, true, false);
            objBotao_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            // Holds the actions that use the focused row of the orders grid.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Pedido = objRibbonPage.CALTARIX_Criar_Grupo("Pedido", "ribbonPageGroup_Pedido");

            objGrupo_Pedido.Tag = "##";

            // Created by a helper, so its name comes from that helper; Gerenciar_Ribbon finds it
            // as barButtonItem_Imprimir_Documento.
            DevExpress.XtraBars.BarButtonItem objBotao_Imprimir = objGrupo_Pedido.CALTARIX_Criar_Botao_Imprimir_Documento(null, true, false);
            objBotao_Imprimir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Imprimir_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = objGrupo_Pedido.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objBotao_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_PC_ItemClick);

            // A separate group for the close button, which Gerenciar_Ribbon never changes.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objGrupo_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objBotao_Fechar.ItemClick += delegate (Object e, DevExpress.XtraBars.ItemClickEventArgs s)
            {
                // Closes the form that hosts this control.
                ParentForm.Close();
            };
        }

        #region Botões (Principal)

        /// <summary>
        /// Deletes the selected suggestion rows one statement at a time. If one fails, the rows
        /// deleted before it stay deleted.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One key per selected suggestion row; the DELETE statements use these IDs.
            List<String> pkeys = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id");

            // Nothing selected means no question and no work.
            if (pkeys.Count == 0)
                return;

            // The user must confirm before any row is removed.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            // The busy state is ended on both the success and the catch paths below.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (String id in pkeys)
                {
                    // Each key gets its own DELETE on the shared connection. A failure throws to
                    // the catch, so the later keys are not deleted.
                    conexao.Executar_Sql("DELETE Drummer_Retorno_Ordens_Compra WHERE drtoc_id = " + Convert.ToInt64(id));
                }

                // Reached only when every DELETE succeeded; after a failure the grid still shows
                // the deleted rows until the next reload.
                Atualizar_Grid();

                // Ends the busy state on the success path.
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();
            }
        }

        /// <summary>
        /// Sets the chosen supplier on every selected row. With no rows selected the loop does
        /// nothing, but the grid is still reloaded.
        /// </summary>
        private void ObjBotao_Alterar_Fornecedor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Keys are read before the supplier dialog, so the rows changed are the ones selected
            // when the button was clicked.
            List<String> pkeys = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id");

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();

            // A cancelled search returns before the busy state starts, so nothing needs to be
            // undone.
            if (!objFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor fornecedor))
                return;

            // Ended both in the catch and in the finally below.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (String id in pkeys)
                {
                    CALTARIX.SQLEdit objSQLEdit = new SQLEdit();
                    // The update type is given explicitly here, unlike in the grid edit handlers.
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + Convert.ToInt64(id), SQLEdit.eType.Update);
                    // The first two characters of the supplier ID are dropped to form the code
                    // stored in drtoc_drfor_codigo. An ID shorter than two characters throws.
                    objSQLEdit.Fd("drtoc_drfor_codigo", fornecedor.ID.Substring(2), SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.CreateSQL();
                    conexao.Executar_Sql(objSQLEdit.SQL);
                }

                // Shows the new supplier on each changed row.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();

                // Runs on every path, success included, so the busy state ends even when
                // Atualizar_Grid is never reached.
                Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region Botões (PC)

        /// <summary>
        /// Prints the focused order. A negative handle means no data row has focus.
        /// </summary>
        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Returns without action when no data row has focus.
            if (gridView_Gerados.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            try
            {
                // The order object needs both buyo_pkey and buyo_id of the focused row before it
                // is printed.
                String pkey = gridView_Gerados.GetFocusedRowCellValue("buyo_pkey").ToString();
                Int32 id = Convert.ToInt32(gridView_Gerados.GetFocusedRowCellValue("buyo_id"));

                // A new order object tied to the current session carries only the two keys; the
                // print call works from those.
                Util_Pedido.Imprimir_Pedido(new clsPedido_Compra(Util.Sessao.Sessao_Atual)
                {
                    Pkey = pkey,
                    ID = id
                });

                // Ends the busy state on the success path; the catch does the same on failure.
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Opens the focused order. The grid is reloaded only when the form closes with OK.
        /// </summary>
        private void ObjBotao_Detalhes_PC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same focus check as printing: a negative handle means no data row has focus.
            if (gridView_Gerados.FocusedRowHandle < 0)
                return;

            // The busy state covers only loading the order, and it ends before the modal form
            // opens.
            Util.Trabalho.Iniciar(true);

            // Only buyo_id is passed to the form; the form's Carregar loads the rest.
            Int32 id = Convert.ToInt32(gridView_Gerados.GetFocusedRowCellValue("buyo_id"));

            frmPedido_Compra objForm = new frmPedido_Compra(false);
            objForm.Carregar(new clsPedido_Compra(Util.Sessao.Sessao_Atual) { ID = id });

            // Ended before ShowDialog, so the busy state does not stay on while the user edits.
            Util.Trabalho.Descansar();

            // Any result other than OK leaves the grid as it was.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        #endregion

        #region Botões (SVG)

        /// <summary>
        /// The stored procedure takes no parameters, so it fills price, IPI and ICMS for the whole
        /// list, not just the selection.
        /// </summary>
        private void ObjBotao_Calcular_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Declining returns before any database work.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma preenchimento do último Preço, IPI e ICMS?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // No parameters are added, so the procedure decides which rows to fill.
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_AZ_Drummer_Retorno_PC_Preencher_Precos");
                
                // Executed, not loaded, because no result set is read back.
                conexao.Executar_Stored_Procedure(objStoredProcedure);

                // The reload shows the new price, IPI and ICMS values in the grid.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Saves the current list as a snapshot under a description. The default description is the
        /// current time, and the user can edit it.
        /// </summary>
        private void ObjBotao_Salvar_Lista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog below returns false when cancelled and writes the edited text back into
            // descricao through ref.
            CALTARIXFormularios objFormularios_Salvar_Lista = new CALTARIXFormularios();

            // The default text holds the current time as year-month-day, hour, minute and second,
            // so it sorts by time when compared as text.
            String descricao = $"LISTA SALVA EM - {DateTime.Now:yyyy-MM-dd HH:mm:ss}";

            if (!objFormularios_Salvar_Lista.CALTARIX_Exibir_Janela_TextEdit(
                "Salvar Lista", "", true, ref descricao))
                return;

            // The busy state starts before serialization and is ended in the try or the catch
            // below.
            Util.Trabalho.Iniciar(true);

            String xml;

            using (StringWriter sw = new StringWriter())
            {
                // The schema is written with the data so ReadXml restores the column types when
                // the snapshot is reopened. Cell edits are already in this table through the grid
                // binding.
                myDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                // The whole DataSet is serialized, so every table in it goes into the saved list,
                // not only the one the grid shows.
                xml = sw.ToString();
            }

            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The XML is stored together with the description and session; the lookup query
                // later joins that session to a user.
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_AZ_Drummer_PC_Salvar_Lista");
                objStoredProcedure.Adicionar_Parametro("@drocs_descricao", SqlDbType.VarChar, descricao, false);
                // The session ID is what the lookup joins to CALTARIX_Sessao and then to the user,
                // so a saved list whose session cannot be found never appears in the lookup.
                objStoredProcedure.Adicionar_Parametro("@drocs_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                // Sent as an Xml parameter, which the lookup handler later reads back as text
                // through ToString.
                objStoredProcedure.Adicionar_Parametro("@drocs_dataset", SqlDbType.Xml, xml, false);
                // Nothing is read back; success is shown only by the toast.
                conexao.Executar_Stored_Procedure(objStoredProcedure);

                // Ended before the toast, so the message appears after the busy state clears.
                Util.Trabalho.Descansar();

                ((Control)this).CALTARIX_Exibir_Toast("Lista salva com sucesso.");
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();
            }
        }

        #endregion

        /// <summary>
        /// Creates one purchase order per supplier from the checked suggestion rows, then writes
        /// each order number back onto the rows that fed it.
        /// </summary>
        private void objBotao_Gerar_PC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Declining returns before the busy state starts, so nothing needs to be undone.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração dos pedidos?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);
            // Counts orders saved and written back; it drives the final message.
            Int32 gerados = 0;
            // Holds the Salvar failure that stopped the supplier loop; stays null when every
            // supplier was processed.
            Exception exception = null;

            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The branch is loaded once per run and shared by every order, both as the header
                // branch and as the source of the delivery address.
                clsFilial objFilial = new clsFilial(Util.Sessao.Sessao_Atual, conexao);
                objFilial.ID = Util.Logon.Filial_Atual.ID;
                objFilial.Carregar();

                String tag;
                // A new GUID on every click keeps this run's rows apart from rows stamped by
                // earlier runs. The tag stays on the rows even when the run stops at the check
                // below; the next run overwrites it.
                tag = Guid.NewGuid().ToString();

                // Only the checked rows take part. Each of them is stamped with the tag below, and
                // every later query in this method selects rows by that tag.
                List<String> pkeys0 = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id", true);

                // One UPDATE per checked row. With nothing checked no row is stamped, and the run
                // ends with zero orders.
                foreach (String pkey0 in pkeys0)
                {
                    CALTARIX.SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + Convert.ToInt64(pkey0));
                    objSQLEdit.Fd("drtoc_tag", tag, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.CreateSQL();
                    conexao.Executar_Sql(objSQLEdit.SQL);
                }

                StringBuilder lSQL = new StringBuilder();
                lSQL = new StringBuilder();
                // Counts stamped rows that already have a number; the result is read as text and
                // turned into an integer, with 0 as the fallback.
                lSQL.AppendLine("SELECT COUNT(0)");
                lSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                lSQL.AppendLine("WHERE drtoc_tag = '" + tag + "' AND ISNULL(drtop_numero_pc_caltarix, '') <> ''");

                // If any stamped row already carries a purchase order number, the whole run stops
                // before any order is created. Null and empty numbers both count as "not
                // generated".
                if (conexao.Pegar_Campo(lSQL.ToString(), null).ToString().CALTARIX_ToInt32(0) > 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Um ou mais itens selecionados já possuem pedido de compra gerado.");
                    return;
                }

                lSQL = new StringBuilder();
                lSQL.AppendLine("SELECT DISTINCT drtoc_drfor_codigo");
                lSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                // Rows whose supplier code is '*' are left out. They get no order and no order
                // number. Each remaining distinct supplier code yields exactly one order.
                lSQL.AppendLine("WHERE drtoc_tag = '" + tag + "' AND drtoc_drfor_codigo <> '*'");

                // The distinct supplier codes among this run's rows; each row of this result
                // yields one order.
                DataSet forn_ds = conexao.Carregar_DataSet(lSQL.ToString());

                // Example: stamped rows with supplier codes A, A, B and * give two orders, one for
                // A and one for B.
                foreach (DataRow row in forn_ds.Tables[0].Rows)
                {
                    // The supplier is loaded by code on the shared connection; its payment
                    // condition, carrier and freight type fill the header below.
                    clsFornecedor fornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, conexao);
                    fornecedor.Codigo = row["drtoc_drfor_codigo"].ToString();
                    fornecedor.Carregar_Por_Codigo();

                    // A fresh business object per supplier, so no header or item from the previous
                    // order carries over.
                    Negocios.Compras.Pedido_Compra.Pedido_Compra negocios_pedido_compra =
                        new Negocios.Compras.Pedido_Compra.Pedido_Compra(new clsPedido_Compra(Util.Sessao.Sessao_Atual));

                    // Novo runs before any field is set.
                    negocios_pedido_compra.Novo();
                    // Left empty here; after Salvar, Numero is read for the write-back UPDATE,
                    // where ?. covers a null.
                    negocios_pedido_compra.Cabecalho.Pedido.Numero = String.Empty; 
                    negocios_pedido_compra.Cabecalho.Pedido.Sufixo = String.Empty; 
                    // Each order is stamped with the moment it is built, so orders in one run can
                    // differ by a few seconds.
                    negocios_pedido_compra.Cabecalho.Pedido.Data_Emissao = DateTime.Now;
                    negocios_pedido_compra.Cabecalho.Pedido.Filial = objFilial;
                    negocios_pedido_compra.Cabecalho.Pedido.Filial_Faturamento = null; 
                    negocios_pedido_compra.Cabecalho.Pedido.Moeda = null; 
                    negocios_pedido_compra.Cabecalho.Pedido.Tipo_Pedido_Compra = null; 
                    negocios_pedido_compra.Cabecalho.Pedido.Fornecedor = fornecedor;
                    // The buyer is the employee linked to the logged-in user.
                    negocios_pedido_compra.Cabecalho.Pedido.Comprador = new clsComprador(Util.Sessao.Sessao_Atual) { ID = Util.Logon.Usuario_Logado.Funcionario.ID };
                    // A supplier without a payment condition or carrier gets the fixed IDs below.
                    if (fornecedor.Condicao_Pagamento != null)
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Condicao_Pagamento = fornecedor.Condicao_Pagamento;
                    }
                    else
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Condicao_Pagamento = new clsCondicao_Pagamento() { ID = "010011" };
                    }
                    if (fornecedor.Transportadora != null)
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Transportadora = fornecedor.Transportadora;
                    }
                    else
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Transportadora = new clsTransportadora() { ID = "012116" };
                    }
                    // The supplier's freight type is compared in upper case. Any value other than
                    // CIF, FOB or OUTRO falls back to CIF.
                    if (fornecedor.Tipo_Frete.ToUpper() == "CIF")
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Tipo_Frete = clsPedido_Compra.eTipo_Frete.CIF;
                    }
                    else if (fornecedor.Tipo_Frete.ToUpper() == "FOB")
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Tipo_Frete = clsPedido_Compra.eTipo_Frete.FOB;
                    }
                    else if (fornecedor.Tipo_Frete.ToUpper() == "OUTRO")
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Tipo_Frete = clsPedido_Compra.eTipo_Frete.Outro;
                    }
                    else
                    {
                        negocios_pedido_compra.Cabecalho.Pedido.Tipo_Frete = clsPedido_Compra.eTipo_Frete.CIF;
                    }
                    // The freight description is always empty; only the enum above carries the
                    // freight type.
                    negocios_pedido_compra.Cabecalho.Pedido.Tipo_Frete_Descricao = String.Empty; 
                    // Contato is always set to a single period.
                    negocios_pedido_compra.Cabecalho.Pedido.Contato = ".";
                    negocios_pedido_compra.Cabecalho.Pedido.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa() { ID = "010010001" };

                    // Every order goes to this single cost center. With one entry the
                    // apportionment must be 100 percent.
                    clsCentro_Custo_Receita centroClientefixo = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, conexao);
                    // The cost center is loaded on the shared connection before it goes into the
                    // apportionment list.
                    centroClientefixo.ID = "01001265";
                    centroClientefixo.Carregar();

                    // A list with one entry at 100 percent, the only apportionment each order
                    // gets.
                    List<clsCentro_Custo_Receita_Rateio> listaRateio = new List<clsCentro_Custo_Receita_Rateio>();
                    listaRateio.Add(new clsCentro_Custo_Receita_Rateio()
                    {
                        Centro_Custo_Receita = centroClientefixo,
                        Percentual_Rateio = 100
                    });
                    negocios_pedido_compra.Cabecalho.Pedido.Centros_Custo_Rateio = listaRateio;

                    negocios_pedido_compra.Cabecalho.Pedido.Carteira_Titutlo = null; 
                    // The movement type and the storage location are fixed values set for every
                    // order.
                    negocios_pedido_compra.Cabecalho.Pedido.Tipo_Movimento = new clsTipo_Movimento(null) { ID = 238, Pkey="010239" };
                    negocios_pedido_compra.Cabecalho.Pedido.Almoxarifado = new clsAlmoxarifado(null) { Pkey = "11111111-1111-1111-1111-111111111111" }; 
                    // Freight, extra charges, insurance and discount are all zero, so the header
                    // total below is just item amounts plus IPI.
                    negocios_pedido_compra.Cabecalho.Pedido.Valor_Frete = 0m;
                    negocios_pedido_compra.Cabecalho.Pedido.Valor_Despesas_Acessorias = 0m;
                    negocios_pedido_compra.Cabecalho.Pedido.Valor_Seguro = 0m;
                    negocios_pedido_compra.Cabecalho.Pedido.Valor_Desconto = 0m;
                    negocios_pedido_compra.Cabecalho.Pedido.Frete_BC_IPI = false;
                    // The delivery address is copied from the current branch loaded above, with
                    // the country fixed as "BRASIL".
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega = new clsEndereco(null);
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega.Logradouro = objFilial.Endereco.Logradouro;
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega.Numero = objFilial.Endereco.Numero;
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega.Bairro = objFilial.Endereco.Bairro;
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega.CEP = objFilial.Endereco.CEP;
                    clsCidade cidade_endereco_entrega = new clsCidade(Util.Sessao.Sessao_Atual);
                    cidade_endereco_entrega.Nome = objFilial.Endereco.Cidade.Nome;
                    cidade_endereco_entrega.UF = new clsUF(Util.Sessao.Sessao_Atual);
                    cidade_endereco_entrega.UF.Sigla = objFilial.Endereco.UF;
                    cidade_endereco_entrega.Pais = new clsPais(Util.Sessao.Sessao_Atual);
                    cidade_endereco_entrega.Pais.Nome = "BRASIL";
                    negocios_pedido_compra.Cabecalho.Pedido.Endereco_Entrega.Cidade = cidade_endereco_entrega;
                    negocios_pedido_compra.Cabecalho.Pedido.Referencia = String.Empty; 
                    negocios_pedido_compra.Cabecalho.Pedido.Observacoes = String.Empty; 

                    // Running total over this supplier's items only; it restarts at zero for each
                    // order.
                    decimal totalPedido = 0;

                    // Rows of the same product under the same supplier become one item. Quantities
                    // are summed, the earliest delivery date is kept, the highest price, IPI and
                    // ICMS are kept, and the sales order numbers are joined with ", ". Example: 10
                    // units at 5.00 due on the 10th plus 4 units at 5.20 due on the 8th give one
                    // item of 14 units at 5.20, due on the 8th.
                    lSQL = new StringBuilder();
                    lSQL.AppendLine("SELECT");
                    lSQL.AppendLine("    drtoc_codigo,");
                    lSQL.AppendLine("    MAX(drtoc_preco) AS drtoc_preco,");
                    lSQL.AppendLine("    MAX(drtoc_ipi) AS drtoc_ipi,");
                    lSQL.AppendLine("    MAX(drtoc_icms) AS drtoc_icms,");
                    lSQL.AppendLine("    SUM(drtoc_quantidade) AS drtoc_quantidade,");
                    lSQL.AppendLine("    MIN(drtoc_data_entrega) AS drtoc_data_entrega,");
                    // STRING_AGG skips NULL order numbers, so a product with no sales order number
                    // on any row gets NULL here.
                    lSQL.AppendLine("    STRING_AGG( drtoc_numero_pedido, ', ' ) AS drtoc_numero_pedido");
                    lSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                    lSQL.AppendLine("WHERE");
                    lSQL.AppendLine("    drtoc_tag = '" + tag + "'");
                    // Single quotes are doubled so the code can sit inside the SQL literal. The
                    // same filter is repeated in the UPDATE after saving, so both statements must
                    // match the same rows.
                    lSQL.AppendLine($"    AND drtoc_drfor_codigo = '{row["drtoc_drfor_codigo"].ToString().Replace("'", "''")}'");
                    // Grouping by product code alone is enough because the WHERE clause above
                    // already fixes the tag and the supplier.
                    lSQL.AppendLine("GROUP BY drtoc_codigo");

                    // One result row per distinct product of this supplier in this run.
                    DataSet itens_ds = conexao.Carregar_DataSet(lSQL.ToString());
                    foreach (DataRow rowItem in itens_ds.Tables[0].Rows)
                    {
                        // The product is loaded by code to fill its description and net weight on
                        // the item.
                        clsProduto produto = new clsProduto(Util.Sessao.Sessao_Atual, conexao);
                        produto.Codigo = rowItem["drtoc_codigo"].ToString();
                        produto.Carregar_Por_Codigo();

                        // Each aggregated value must be non-null; Convert.ToDecimal throws on
                        // DBNull, and the outer catch then reports it and stops the run.
                        decimal preco = Convert.ToDecimal(rowItem["drtoc_preco"]);
                        decimal ipi = Convert.ToDecimal(rowItem["drtoc_ipi"]);
                        decimal icms = Convert.ToDecimal(rowItem["drtoc_icms"]);

                        clsPedido_Compra_Item Item_Pedido = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual);
                        Item_Pedido.Produto = produto; 
                        Item_Pedido.Descricao_Produto = produto.Descricao; 
                        // The summed quantity from the grouped query, for example 10 + 4 = 14.
                        Item_Pedido.Quantidade = Convert.ToDecimal(rowItem["drtoc_quantidade"]); 
                        Item_Pedido.Unitario_Sem_Desconto = preco; 
                        Item_Pedido.Desconto_Percentual = 0;
                        // The discount is always 0 here, so Unitario equals the price. With 10%
                        // the formula would turn 12.50 into 11.25.
                        Item_Pedido.Unitario = Item_Pedido.Unitario_Sem_Desconto * (1m - Item_Pedido.Desconto_Percentual / 100m);
                        Item_Pedido.IPI_Aliquota = ipi; 
                        Item_Pedido.ICMS_Aliquota = icms;
                        // The ICMS base is always the full 100 percent of the item.
                        Item_Pedido.ICMS_Base_Calculo_Percentual = 100; 
                        Item_Pedido.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Venda;
                        // The earliest delivery date of the grouped rows serves as both the order
                        // date and the supplier date below.
                        Item_Pedido.Data_Entrega = Convert.ToDateTime(rowItem["drtoc_data_entrega"]); 
                        Item_Pedido.Peso_Liquido_Unitario = produto.Peso_Liquido; 
                        // Holds the joined sales order numbers, for example "PV1, PV2" for two
                        // source rows.
                        Item_Pedido.Documento_Atendido = rowItem["drtoc_numero_pedido"].ToString(); 
                        Item_Pedido.Part_Number = String.Empty; 
                        Item_Pedido.Data_Entrega_Fornecedor = Convert.ToDateTime(rowItem["drtoc_data_entrega"]);
                        // The ICMS ST fields are all zero on every item.
                        Item_Pedido.ICMS_ST_IVA = 0; 
                        Item_Pedido.ICMS_ST_Valor_Base = 0; 
                        Item_Pedido.ICMS_ST_Valor = 0; 
                        Item_Pedido.Observacoes = String.Empty; 
                        Item_Pedido.Buoi_indicador_buoi_fkey = null;
                        Item_Pedido.Buoi_indicador_unitario = 0;

                        // Marked as Inserido, so Salvar treats the item as a new one.
                        negocios_pedido_compra.Itens.Adicionar(
                            Item_Pedido,
                            Negocios.Compras.Pedido_Compra.Pedido_Compra_Item.eCRUD_Situacao.Inserido);

                        // IPI is added only when its rate is above zero, and it is rounded to 2
                        // places away from zero. ICMS never enters the total. Example: 10 x 12.345
                        // = 123.45, at 6.5% IPI = 8.02425, rounded to 8.02, so the item adds
                        // 131.47 to the order total.
                        decimal valorIpi = 0;
                        if (Item_Pedido.IPI_Aliquota > 0)
                        {
                            valorIpi = Math.Round((Item_Pedido.Quantidade * preco) * Item_Pedido.IPI_Aliquota / 100m, 2, MidpointRounding.AwayFromZero);
                        }
                        // Uses preco rather than Unitario; they are equal because the discount is
                        // zero. Example: 14 x 5.20 = 72.80 with IPI at 0 adds 72.80.
                        totalPedido = totalPedido + (Item_Pedido.Quantidade * preco) + valorIpi;
                    }

                    // The header total is the sum of the item amounts plus IPI and is not rounded
                    // further.
                    negocios_pedido_compra.Cabecalho.Pedido.Valor_Total = totalPedido;

                    // Salvar reports failure by returning the exception instead of throwing it.
                    // The loop then stops. Orders already saved stay saved, and their rows keep
                    // their numbers. Suppliers not yet reached get no order.
                    Exception exPedido = negocios_pedido_compra.Salvar();

                    // Only a null return counts as success.
                    if(exPedido == null)
                    {
                        lSQL = new StringBuilder();
                        lSQL.AppendLine("UPDATE Drummer_Retorno_Ordens_Compra");
                        // Every stamped row of this supplier receives the new order number. This
                        // is what makes the check above refuse them on a later run.
                        lSQL.AppendLine($"SET drtop_numero_pc_caltarix = '{negocios_pedido_compra.Cabecalho.Pedido.Numero?.Replace("'", "''")}'");
                        lSQL.AppendLine("WHERE");
                        lSQL.AppendLine("    drtoc_tag = '" + tag + "'");
                        lSQL.AppendLine($"    AND drtoc_drfor_codigo = '{row["drtoc_drfor_codigo"].ToString().Replace("'", "''")}'");
                        // Runs after a successful Salvar, on the shared connection, before the
                        // next supplier starts.
                        conexao.Executar_Sql(lSQL.ToString());

                        // Counted only after the write-back succeeds; a failing UPDATE throws to
                        // the outer catch instead.
                        gerados++;
                    }
                    else
                    {
                        // Reported at once, and the summary warning below is shown as well.
                        Util.Erros.Processar_Erro(exPedido);
                        exception = exPedido;
                        // Leaves the supplier loop; the reload and messages below still run.
                        break;
                    }
                }

                // The grid is reloaded before the message so the order number column already shows
                // the result.
                Atualizar_Grid();

                // With no failure the toast shows the count, which can be 0 when nothing was
                // checked or every code was '*'.
                if (exception == null)
                {
                    ((Control)this).CALTARIX_Exibir_Toast($"Pedidos Gerados: {gerados}");
                }
                else
                {
                    // The failure stopped the run before any order was saved.
                    if (gerados == 0)
                    {
                        // Shown after the error already reported inside the loop.
                        Util.Mensagem.Exibir_Aviso("Nenhum pedido foi gerado devido a erros.");
                    }
                    else
                    {
                        // gerados tells how many suppliers got an order before the failure.
                        Util.Mensagem.Exibir_Aviso($"Alguns pedidos foram gerados: {gerados}, porém o processo não chegou ao final devido a erros.");
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception thrown anywhere above, for example while loading a product, ends
                // the run; orders saved before it stay saved.
                Util.Trabalho.Descansar();
                // The final summary message is skipped on this path.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The shared connection serves every query and UPDATE of the run and is closed
                // once here.
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();

                // Runs on every path, so the busy state ends even after the early return for
                // already-generated rows.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Returns the last purchase price and tax rates for a product and supplier pair, or zeros
        /// when the procedure returns no row.
        /// </summary>
        private void Pegar_Dados_Ultima_Compra_OLD(ConexaoSqlClient objConexao, clsProduto produto, clsFornecedor fornecedor, out Decimal unitario, out Decimal ipi_aliquota, out Decimal icms_aliquota)
        {
            // Loaded with the caller's connection, which this method neither opens nor closes.
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_AZ_Drummer_PC_Pegar_Dados_Ultima_Compra");
            // The supplier ID and product key are sent as Char parameters.
            objStoredProcedure.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, fornecedor.ID, false);
            objStoredProcedure.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, produto.Pkey, false);
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Only the first row is read when the procedure returns several.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                unitario = Convert.ToDecimal(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Unitario"]);
                ipi_aliquota = Convert.ToDecimal(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["IPI_Aliquota"]);
                icms_aliquota = Convert.ToDecimal(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["ICMS_Aliquota"]);
            }
            else
            {
                // Zero for all three when no row comes back, so callers always get defined out
                // values.
                unitario = 0;
                ipi_aliquota = 0;
                icms_aliquota = 0;
            }
        }

        #endregion

        /// <summary>
        /// Releases the container that owns the image collection and popup containers; base.Dispose
        /// handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The format rule shows a delivery date later than the need date in red
        /// bold.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDrummer_APS_PC));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Data_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Drummer = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_PC = new DevExpress.XtraGrid.GridControl();
            this.gridView_PC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Necessidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.searchLookUpEdit_Salvo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Lista = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.xtraTabPage_Pedidos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Gerados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Gerados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar_PC = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            this.xtraTabPage_Drummer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Salvo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Lista.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.xtraTabPage_Pedidos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Gerados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn_Data_Entrega
            // 
            this.gridColumn_Data_Entrega.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Entrega.Caption = "Entrega";
            this.gridColumn_Data_Entrega.FieldName = "drtoc_data_entrega";
            this.gridColumn_Data_Entrega.Name = "gridColumn_Data_Entrega";
            this.gridColumn_Data_Entrega.Visible = true;
            this.gridColumn_Data_Entrega.VisibleIndex = 7;
            this.gridColumn_Data_Entrega.Width = 95;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("saveas", "image://svgimages/save/saveas.svg");
            this.svgImageCollection.Add("calcdefault", "image://svgimages/snap/calcdefault.svg");
            this.svgImageCollection.Add("bo_lead", "image://svgimages/business objects/bo_lead.svg");
            this.svgImageCollection.Add("delete", "image://svgimages/scheduling/delete.svg");
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Drummer;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(1052, 543);
            this.xtraTabControl_Main.TabIndex = 8;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Drummer,
            this.xtraTabPage_Pedidos});
            // 
            // xtraTabPage_Drummer
            // 
            this.xtraTabPage_Drummer.Controls.Add(this.gridControl_PC);
            this.xtraTabPage_Drummer.Controls.Add(this.panelControl_Opcoes_Grid);
            this.xtraTabPage_Drummer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Drummer.ImageOptions.SvgImage")));
            this.xtraTabPage_Drummer.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Drummer.Name = "xtraTabPage_Drummer";
            this.xtraTabPage_Drummer.Size = new System.Drawing.Size(1050, 507);
            this.xtraTabPage_Drummer.Text = "Retorno Drummer";
            // 
            // gridControl_PC
            // 
            this.gridControl_PC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_PC.Location = new System.Drawing.Point(0, 36);
            this.gridControl_PC.MainView = this.gridView_PC;
            this.gridControl_PC.Name = "gridControl_PC";
            this.gridControl_PC.Size = new System.Drawing.Size(1050, 471);
            this.gridControl_PC.TabIndex = 8;
            this.gridControl_PC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_PC});
            // 
            // gridView_PC
            // 
            this.gridView_PC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Data_Necessidade,
            this.gridColumn_Data_Entrega,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn8,
            this.gridColumn27});
            formatConditionRuleExpression1.Expression = "[drtoc_data_entrega] > [drtoc_data_necessidade]";
            formatConditionRuleExpression1.PredefinedName = "Red Bold Text";
            gridFormatRule1.Column = this.gridColumn_Data_Entrega;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Data_Entrega;
            gridFormatRule1.Name = "Format_Data_Vermelho";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_PC.FormatRules.Add(gridFormatRule1);
            this.gridView_PC.GridControl = this.gridControl_PC;
            this.gridView_PC.Name = "gridView_PC";
            this.gridView_PC.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Ambiente";
            this.gridColumn2.FieldName = "drtoc_ambiente";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data Registro";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "drtoc_data_registro";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 95;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "drtoc_codigo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Produto";
            this.gridColumn4.FieldName = "prod_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 200;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UN";
            this.gridColumn5.FieldName = "prod_unit";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 55;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Quantidade";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "drtoc_quantidade";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn_Data_Necessidade
            // 
            this.gridColumn_Data_Necessidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Necessidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Necessidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Necessidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Necessidade.Caption = "Data Necessidade";
            this.gridColumn_Data_Necessidade.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Necessidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Necessidade.FieldName = "drtoc_data_necessidade";
            this.gridColumn_Data_Necessidade.Name = "gridColumn_Data_Necessidade";
            this.gridColumn_Data_Necessidade.Visible = true;
            this.gridColumn_Data_Necessidade.VisibleIndex = 6;
            this.gridColumn_Data_Necessidade.Width = 95;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fornecedor";
            this.gridColumn7.FieldName = "dist_alia";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 200;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Cliente Atendido";
            this.gridColumn9.FieldName = "cust_alia";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 200;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "PV Atendido";
            this.gridColumn11.FieldName = "drtoc_numero_pedido";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.Width = 110;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "PC CALTARIX";
            this.gridColumn10.FieldName = "drtop_numero_pc_caltarix";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 11;
            this.gridColumn10.Width = 110;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "Entrega Original";
            this.gridColumn13.FieldName = "drtoc_data_entrega_original";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Quantidade Original";
            this.gridColumn14.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "drtoc_quantidade_original";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.Width = 90;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Preço";
            this.gridColumn15.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "drtoc_preco";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 14;
            this.gridColumn15.Width = 90;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "IPI";
            this.gridColumn16.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "drtoc_ipi";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            this.gridColumn16.Width = 60;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "ICMS";
            this.gridColumn17.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "drtoc_icms";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 16;
            this.gridColumn17.Width = 60;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "Data Ultimo Preço";
            this.gridColumn20.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn20.FieldName = "drtoc_ultimo_preco_data";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 17;
            this.gridColumn20.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ID";
            this.gridColumn8.FieldName = "drtoc_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Obs Livres Diversas";
            this.gridColumn27.FieldName = "prod_memo";
            this.gridColumn27.MinWidth = 300;
            this.gridColumn27.Name = "gridColumn27";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.searchLookUpEdit_Salvo);
            this.panelControl_Opcoes_Grid.Controls.Add(this.radioGroup_Lista);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 7;
            // 
            // searchLookUpEdit_Salvo
            // 
            this.searchLookUpEdit_Salvo.Location = new System.Drawing.Point(295, 8);
            this.searchLookUpEdit_Salvo.Name = "searchLookUpEdit_Salvo";
            this.searchLookUpEdit_Salvo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Salvo.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Salvo.Size = new System.Drawing.Size(348, 20);
            this.searchLookUpEdit_Salvo.TabIndex = 3;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn18,
            this.gridColumn19});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Descrição";
            this.gridColumn12.FieldName = "drocs_descricao";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Data";
            this.gridColumn18.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn18.FieldName = "drocs_data";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 1;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Usuário";
            this.gridColumn19.FieldName = "cuse_alia";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 2;
            // 
            // radioGroup_Lista
            // 
            this.radioGroup_Lista.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Lista.EditValue = "ATUAL";
            this.radioGroup_Lista.Location = new System.Drawing.Point(121, 2);
            this.radioGroup_Lista.Name = "radioGroup_Lista";
            this.radioGroup_Lista.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Lista.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATUAL", "Lista Atual"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SALVA", "Lista Salva")});
            this.radioGroup_Lista.Size = new System.Drawing.Size(168, 32);
            this.radioGroup_Lista.TabIndex = 2;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(119, 32);
            this.simpleButton_Atualizar.TabIndex = 1;
            this.simpleButton_Atualizar.Text = "Atualizar Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer1);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(1044, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(4, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // xtraTabPage_Pedidos
            // 
            this.xtraTabPage_Pedidos.Controls.Add(this.gridControl_Gerados);
            this.xtraTabPage_Pedidos.Controls.Add(this.panelControl1);
            this.xtraTabPage_Pedidos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pedidos.ImageOptions.SvgImage")));
            this.xtraTabPage_Pedidos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            this.xtraTabPage_Pedidos.Size = new System.Drawing.Size(1050, 507);
            this.xtraTabPage_Pedidos.Text = "Pedidos Gerados";
            // 
            // gridControl_Gerados
            // 
            this.gridControl_Gerados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Gerados.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Gerados.MainView = this.gridView_Gerados;
            this.gridControl_Gerados.Name = "gridControl_Gerados";
            this.gridControl_Gerados.Size = new System.Drawing.Size(1050, 471);
            this.gridControl_Gerados.TabIndex = 9;
            this.gridControl_Gerados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Gerados});
            // 
            // gridView_Gerados
            // 
            this.gridView_Gerados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn26,
            this.gridColumn24,
            this.gridColumn25});
            formatConditionRuleExpression2.Expression = "[drtoc_data_entrega] > [drtoc_data_necessidade]";
            formatConditionRuleExpression2.PredefinedName = "Red Bold Text";
            gridFormatRule2.Name = "Format_Data_Vermelho";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Gerados.FormatRules.Add(gridFormatRule2);
            this.gridView_Gerados.GridControl = this.gridControl_Gerados;
            this.gridView_Gerados.Name = "gridView_Gerados";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Pedido";
            this.gridColumn21.FieldName = "buyo_docu_numb";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn21.Width = 95;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Sufixo";
            this.gridColumn22.FieldName = "buyo_sufixo";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn22.Width = 65;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Referente A";
            this.gridColumn23.FieldName = "buyo_jo31";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 120;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Fornecedor";
            this.gridColumn26.FieldName = "dist_alia";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 3;
            this.gridColumn26.Width = 255;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Observações";
            this.gridColumn24.FieldName = "buyo_memo";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 4;
            this.gridColumn24.Width = 490;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "ID";
            this.gridColumn25.FieldName = "buyo_id";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar_PC);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1050, 36);
            this.panelControl1.TabIndex = 8;
            // 
            // simpleButton_Atualizar_PC
            // 
            this.simpleButton_Atualizar_PC.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar_PC.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_PC.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_PC.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_PC.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Atualizar_PC.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Atualizar_PC.Name = "simpleButton_Atualizar_PC";
            this.simpleButton_Atualizar_PC.Size = new System.Drawing.Size(119, 32);
            this.simpleButton_Atualizar_PC.TabIndex = 1;
            this.simpleButton_Atualizar_PC.Text = "Atualizar Grid";
            // 
            // uscDrummer_APS_PC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Main);
            this.Name = "uscDrummer_APS_PC";
            this.Size = new System.Drawing.Size(1052, 543);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            this.xtraTabPage_Drummer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Salvo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Lista.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.xtraTabPage_Pedidos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Gerados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Gerados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
