/*
 * Runs a two-tab screen over purchase-order return rows stored in Drummer_Retorno_Ordens_Compra
 * and the purchase orders generated from them in Buy_Order. The first tab shows either the live
 * list, which comes from a stored procedure and can be edited, or a read-only snapshot that was
 * saved earlier as XML. The second tab lists the generated orders. Cell edits on either grid are
 * written back at once, one row at a time, through SQLEdit. Criar_Ribbon must run first so that
 * Gerenciar_Ribbon can enable buttons by tab, list mode and selection. Carregar then initializes
 * the screen once and refreshes it, and the ribbon actions (delete, change supplier, fill prices,
 * save snapshot, generate one order per supplier) each reload the grid when they finish.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Integracoes.Drummer
{
    public partial class uscDrummer_APS_PC : UserControl
    {

        /// <summary>
        /// Stays null until Criar_Ribbon stores the ribbon. While it is null, Gerenciar_Ribbon
        /// returns at once, so no button states are applied before the ribbon exists.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set by the first Carregar call so that grid setup, column tags and loading of the
        /// saved-list catalogue happen only once.
        /// </summary>
        private bool myCarregado = false;
        
        /// <summary>
        /// Only wires events here and loads no data. Data first arrives when a host calls Carregar.
        /// </summary>
        public uscDrummer_APS_PC()
        {
            InitializeComponent();

            // The tab change and both refresh buttons share Atualizar_Grid, which decides from the
            // selected tab and list mode which grid, if any, it reloads.
            xtraTabControl_Main.SelectedPageChanged += (s, e) => Atualizar_Grid();
            simpleButton_Atualizar.Click += (s, e) => Atualizar_Grid();
            simpleButton_Atualizar_PC.Click += (s, e) => Atualizar_Grid();

            // Switches between the live list (editable, reloaded from the database) and a saved
            // list (read-only, empty until a snapshot is picked in the lookup).
            radioGroup_Lista.EditValueChanged += (s, e) =>
            {
                if (radioGroup_Lista.EditValue.ToString() == "ATUAL")
                {
                    // If a snapshot was selected, clearing it raises the lookup's own handler,
                    // which empties the grid; Atualizar_Grid then fills it again with the live
                    // list.
                    searchLookUpEdit_Salvo.EditValue = null;
                    gridView_PC.OptionsBehavior.Editable = true;
                    Atualizar_Grid();
                }
                else
                {
                    gridView_PC.OptionsBehavior.Editable = false;
                    gridControl_PC.DataSource = null;
                    gridControl_PC.RefreshDataSource();
                    // myDataSet only ever holds the live list. It stays null in SALVA mode until
                    // the next Atualizar_Grid call in ATUAL mode fills it again.
                    myDataSet = null;
                }
                // The refresh button works only for the live list, and the snapshot lookup only
                // for saved lists, so each control is enabled in exactly one mode.
                simpleButton_Atualizar.Enabled = radioGroup_Lista.EditValue.ToString() == "ATUAL";
                searchLookUpEdit_Salvo.Enabled = radioGroup_Lista.EditValue.ToString() == "SALVA";

                Gerenciar_Ribbon();
            };

            // Loads a saved snapshot by reading the XML text stored for the chosen drocs_id and
            // binding its first table to gridControl_PC, without touching myDataSet.
            searchLookUpEdit_Salvo.EditValueChanged += (s, e) =>
            {
                // A null value, whether cleared by code or never chosen, empties the grid and
                // skips the query.
                if (searchLookUpEdit_Salvo.EditValue == null)
                {
                    gridControl_PC.DataSource = null;
                    gridControl_PC.RefreshDataSource();
                    return;
                }

                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    StringBuilder objSQL = new StringBuilder();
                    objSQL.AppendLine("SELECT drocs_dataset");
                    objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra_Saves");
                    // EditValue holds drocs_id because Inicializar_Componentes sets it as the
                    // lookup's ValueMember.
                    objSQL.AppendLine($"WHERE drocs_id = {Convert.ToInt32(searchLookUpEdit_Salvo.EditValue)}");

                    DataSet dt = objConexao.Carregar_DataSet(objSQL.ToString());

                    var myLocalDataSet = new DataSet();
                    // Only the first returned row is read. Salvar Lista wrote this XML with its
                    // schema, so ReadXml restores the column types along with the rows.
                    using (StringReader stringReader = new StringReader(dt.Tables[0].Rows[0]["drocs_dataset"].ToString()))
                    {
                        myLocalDataSet.ReadXml(stringReader);
                    }

                    // Bound from a local DataSet, so myDataSet stays null while a snapshot is
                    // shown.
                    gridControl_PC.DataSource = myLocalDataSet.Tables[0];

                    Util.Trabalho.Descansar();
                }
                catch (Exception exception)
                {
                    // The busy state started by Util.Trabalho.Iniciar is ended on both the success
                    // and the error path, because the finally block does not call Descansar.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(exception);
                }
                finally
                {
                    // The connection is closed only if it reached the Open state.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            };

            // Several ribbon buttons depend on how many keys are selected, so selection and filter
            // changes both re-evaluate them.
            gridView_PC.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_PC.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            // Each accepted cell edit in the live list becomes an immediate single-row UPDATE
            // keyed by the edited row's drtoc_id. The SQL type comes from the column's Tag, which
            // Inicializar_Componentes sets only on the editable columns; unboxing a null Tag to
            // the enum would throw.
            gridView_PC.CellValueChanged += delegate(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // The id goes through int and back to string, so only a numeric value ends up
                    // in the WHERE text.
                    string ID = Convert.ToInt32(gridView_PC.GetRowCellValue(e.RowHandle, "drtoc_id")).ToString();

                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + ID, SQLEdit.eType.Edit);
                    objSQLEdit.Fd(e.Column.FieldName, e.Value, (SQLEdit.eSQLEdit_DataType)e.Column.Tag, 0);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                catch (Exception exception)
                {
                    Util.Erros.Processar_Erro(exception);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            };
            // Same write-back pattern for the generated-orders grid, updating Buy_Order keyed by
            // the edited row's buyo_id.
            gridView_Gerados.CellValueChanged += delegate(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    string ID = Convert.ToInt32(gridView_Gerados.GetRowCellValue(e.RowHandle, "buyo_id")).ToString();

                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Buy_Order", "WHERE buyo_id = " + ID, SQLEdit.eType.Edit);
                    objSQLEdit.Fd(e.Column.FieldName, e.Value, (SQLEdit.eSQLEdit_DataType)e.Column.Tag, 0);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                catch (Exception exception)
                {
                    Util.Erros.Processar_Erro(exception);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            };

        }

        /// <summary>
        /// Configures both grids, the editable fields with their SQL types, and the snapshot
        /// lookup. It also loads the saved-list catalogue and attaches the options panel to
        /// gridView_PC. Carregar calls it only once.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // --
            GridView_Atributos objAtributos = new GridView_Atributos();
            objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas= DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            // gridView_PC shows selection checkboxes, while gridView_Gerados does not.
            // Gerenciar_Ribbon counts the selected keys on each grid to enable buttons.
            objAtributos.Exibir_Checkbox_Selecao = true;
            objAtributos.Exibir_Foco_Na_Selecao = true;

            gridView_PC.CALTARIX_Ajustar_UI(objAtributos);

            // --
            string[] aEditaveis = { "drtoc_data_entrega", "drtoc_quantidade", "drtoc_preco", "drtoc_ipi", "drtoc_icms" };
            // Only these five fields accept edits. The Tag set on each one just below tells the
            // CellValueChanged handler which SQLEdit data type to write, so a newly editable
            // column needs a matching Tag.
            gridView_PC.CALTARIX_Definir_Campos_Editaveis(aEditaveis);

            gridView_PC.Columns["drtoc_data_entrega"].Tag = SQLEdit.eSQLEdit_DataType.DATE;
            gridView_PC.Columns["drtoc_quantidade"].Tag = SQLEdit.eSQLEdit_DataType.NUMERIC;
            gridView_PC.Columns["drtoc_preco"].Tag = SQLEdit.eSQLEdit_DataType.NUMERIC;
            gridView_PC.Columns["drtoc_ipi"].Tag = SQLEdit.eSQLEdit_DataType.NUMERIC;
            gridView_PC.Columns["drtoc_icms"].Tag = SQLEdit.eSQLEdit_DataType.NUMERIC;

            // --
            objAtributos = new GridView_Atributos();
            // Second attribute set, for gridView_Gerados. It matches the first except that it
            // hides selection checkboxes and shows the search panel.
            objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas= DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Checkbox_Selecao = false;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = true;

            gridView_Gerados.CALTARIX_Ajustar_UI(objAtributos);

            // --
            string[] aEditaveis2 = { "buyo_sufixo", "buyo_jo31", "buyo_memo" };
            // Generated orders allow edits only to the suffix, buyo_jo31 and the memo, and all
            // three are written as strings.
            gridView_Gerados.CALTARIX_Definir_Campos_Editaveis(aEditaveis2);

            gridView_Gerados.Columns["buyo_sufixo"].Tag = SQLEdit.eSQLEdit_DataType.STRING;
            gridView_Gerados.Columns["buyo_jo31"].Tag = SQLEdit.eSQLEdit_DataType.STRING;
            gridView_Gerados.Columns["buyo_memo"].Tag = SQLEdit.eSQLEdit_DataType.STRING;

            // --
            searchLookUpEdit_Salvo.Properties.DisplayMember = "drocs_descricao";
            // The lookup displays drocs_descricao and stores drocs_id, which its EditValueChanged
            // handler uses to fetch the snapshot XML.
            searchLookUpEdit_Salvo.Properties.ValueMember = "drocs_id";
            searchLookUpEdit_Salvo.Properties.NullText = "<NENHUMA LISTA SELECIONADA>";
            // Kept disabled until the radio group is switched to SALVA.
            searchLookUpEdit_Salvo.Enabled = false;

            // Within this class, the saved-list catalogue is loaded only here, at first
            // initialization, on a connection that is closed right after.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Carregar(objConexao);
            objConexao.Fechar();

            // The options panel acts on gridView_PC only, and of its buttons only columns and
            // print are shown.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_PC;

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
        /// The live list's DataSet as returned by the stored procedure. Salvar Lista serializes it.
        /// It is null before the first live load and while a saved list is selected.
        /// </summary>
        private DataSet myDataSet;

        /// <summary>
        /// Entry point for the host: the first call initializes the controls, and every call
        /// refreshes the visible grid.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes(); 

            myCarregado = true;
            // The refresh runs on every call, including the first one, right after initialization.
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads only the grid that matches the current state. On the Drummer tab in ATUAL mode,
        /// one stored procedure fills gridControl_PC and myDataSet. On the Pedidos tab, another
        /// fills gridControl_Gerados. On the Drummer tab in SALVA mode, no query runs, so the shown
        /// snapshot stays.
        /// </summary>
        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored_Procedure = null;

            // Example: with the Drummer tab selected and "SALVA" chosen, neither branch matches,
            // and only the ribbon state is recomputed.
            if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Drummer && radioGroup_Lista.EditValue.ToString() == "ATUAL")
            {
                objStored_Procedure = new Stored_Procedure("sp_uscDrummer_APS_PC_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                myDataSet = objStored_Procedure.Retorno_DataSet;
                gridControl_PC.DataSource = myDataSet.Tables[0];
            }
            else if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Pedidos)
            {
                objStored_Procedure = new Stored_Procedure("sp_uscDrummer_APS_PC_Atualizar_Grid_PC");
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                gridControl_Gerados.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            }

            objConexao.Fechar();
            objConexao = null;

            // Ribbon state is recomputed after every reload because the rows and the selection may
            // have changed.
            Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Fills the snapshot lookup with every saved list, newest drocs_data first, joined through
        /// the session to the user's alias, which the lookup's "Usuário" column displays. The
        /// caller supplies the connection and closes it.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT Drummer_Retorno_Ordens_Compra_Saves.*, cuse_alia");
            sbSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra_Saves");
            sbSQL.AppendLine("INNER JOIN CALTARIX_Sessao ON drocs_sessa_id = sessa_id");
            sbSQL.AppendLine("INNER JOIN CALTARIX_User ON sessa_cuse_fkey = cuse_pkey");
            sbSQL.AppendLine("ORDER BY drocs_data DESC");

            DataSet dt = objConexao.Carregar_DataSet(sbSQL.ToString());

            searchLookUpEdit_Salvo.Properties.DataSource = dt.Tables[0];
        }

        private void Gerenciar_Ribbon()
        {
            // Nothing to update until Criar_Ribbon has stored the ribbon.
            if (myRibbonControl == null) return;

            // Any exception while finding or toggling buttons is dropped by the empty catch,
            // leaving the buttons in their earlier state.
            try
            {
                if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Drummer)
                {
                    // --
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                    // On the Drummer tab, the Pedido group's buttons never apply.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = false;

                    // A saved snapshot is read-only, so every action in the Principal group is
                    // disabled.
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
                        // Generate, change supplier and delete need at least one selected row.
                        // Save and calculate apply to the whole live list and stay enabled.
                        List<string> objSelecionados = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_codigo", true);
                        
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_PC").Enabled = objSelecionados.Count > 0;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Fornecedor").Enabled = objSelecionados.Count > 0;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calcular").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = objSelecionados.Count > 0;
                    }
                }
                else if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_Pedidos)
                {
                    // --
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_PC").Enabled = false;
                    // On the Pedidos tab, every Principal action is disabled.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Fornecedor").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calcular").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;

                    List<string> objSelecionados = gridView_Gerados.CALTARIX_Pegar_Chaves("buyo_id");

                    // Details and print act on a single order. Example: with 0 or 2 selected
                    // orders both are disabled, and with exactly 1 both are enabled.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objSelecionados.Count == 1;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = objSelecionados.Count == 1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Builds the Principal, Pedido and Fechar groups on the given page and keeps the page's
        /// ribbon for Gerenciar_Ribbon. The button names given here are the names Gerenciar_Ribbon
        /// looks up later.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // --
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objPageGroup.Tag = "##";

            // --
            DevExpress.XtraBars.BarButtonItem objBotao_Gerar_PC = objPageGroup.CALTARIX_Criar_Botao("Gerar Pedidos", "barButtonItem_Gerar_PC", svgImageCollection["weather_lightning"]);
            objBotao_Gerar_PC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(objBotao_Gerar_PC_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Alterar_Fornecedor = objPageGroup.CALTARIX_Criar_Botao("Alterar Fornecedor", "barButtonItem_Alterar_Fornecedor", svgImageCollection["bo_lead"]);
            objBotao_Alterar_Fornecedor.ItemClick += ObjBotao_Alterar_Fornecedor_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Salvar_Lista = objPageGroup.CALTARIX_Criar_Botao("Salvar Lista", "barButtonItem_Salvar", svgImageCollection["saveas"]);
            objBotao_Salvar_Lista.ItemClick += ObjBotao_Salvar_Lista_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Calcular = objPageGroup.CALTARIX_Criar_Botao("Calcular Ultima Compra", "barButtonItem_Calcular", svgImageCollection["calcdefault"]);
            objBotao_Calcular.ItemClick += ObjBotao_Calcular_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = objPageGroup.CALTARIX_Criar_Botao("Excluir Registro", "barButtonItem_Excluir", svgImageCollection["delete"]);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // --
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Pedido", "ribbonPageGroup_Pedido");
            objPageGroup2.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Imprimir = objPageGroup2.CALTARIX_Criar_Botao_Imprimir_Documento();
            objBotao_Imprimir.ItemClick += ObjBotao_Imprimir_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhes_PC = objPageGroup2.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes_PC.ItemClick += ObjBotao_Detalhes_PC_ItemClick;

            // --
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += delegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                // Fechar closes the form that hosts this control.
                ParentForm.Close();
            };
        }

        /// <summary>
        /// Deletes the selected live rows by drtoc_id after a confirmation, then reloads. With an
        /// empty selection it returns before asking.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> objSelecionados = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id");
            if (objSelecionados.Count == 0) return;
            
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each row is deleted by its own statement. If one fails, the rows deleted before
                // it stay deleted and the error is reported.
                foreach (string sDRTOC_ID in objSelecionados)
                {
                    objConexao.Executar_Sql("DELETE Drummer_Retorno_Ordens_Compra WHERE drtoc_id = " + Convert.ToInt32(sDRTOC_ID));
                }

                Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

            }
        }

        /// <summary>
        /// Writes one supplier code, chosen in the supplier picker, into drtoc_drfor_codigo of
        /// every selected row, then reloads. Cancelling the picker leaves everything unchanged.
        /// </summary>
        private void ObjBotao_Alterar_Fornecedor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection is read before the picker opens. If it is empty, the loop below
            // updates nothing and the grid is still reloaded.
            List<string> objSelecionados = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id");
            
            Componentes.CALTARIXFormularios.CALTARIXFormularios objCALTARIXFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

            Objetos.clsFornecedor objFornecedor;

            if (!objCALTARIXFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedor)) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (string sDRTOC_ID in objSelecionados)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + Convert.ToInt32(sDRTOC_ID), SQLEdit.eType.Edit);
                    // Stores the supplier ID without its first two characters; example: "01ABC" is
                    // stored as "ABC". Order generation later loads the supplier by this stored
                    // value as its Codigo.
                    objSQLEdit.Fd("drtoc_drfor_codigo", objFornecedor.ID.Substring(2));
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                Atualizar_Grid();

            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // The busy state also ends here, so it ends whether or not the update succeeded.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Prints the order in the focused row of the generated-orders grid, built from its
        /// buyo_pkey and buyo_id. With no focused row it does nothing.
        /// </summary>
        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Gerados.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            try
            {
                string sPkey = gridView_Gerados.GetFocusedRowCellValue("buyo_pkey").ToString();
                int iID = Convert.ToInt32(gridView_Gerados.GetFocusedRowCellValue("buyo_id"));

                Objetos.clsPedido_Compra objPedido_Compra = new Objetos.clsPedido_Compra(Util.Sessao.Sessao_Atual) { Pkey = sPkey, ID = iID };

                Compras.Manutencao_Pedido_Compra.Util_Pedido.Imprimir_Pedido(objPedido_Compra);

                Util.Trabalho.Descansar();
            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
        }

        /// <summary>
        /// Opens the focused order in the purchase-order form as a modal dialog and reloads the
        /// list only if the form returns OK.
        /// </summary>
        private void ObjBotao_Detalhes_PC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Gerados.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            int iID = Convert.ToInt32(gridView_Gerados.GetFocusedRowCellValue("buyo_id"));

            Compras.Manutencao_Pedido_Compra.frmPedido_Compra objPedido = new Compras.Manutencao_Pedido_Compra.frmPedido_Compra(false);

            objPedido.Carregar(new Objetos.clsPedido_Compra(null) { ID = iID });

            // The busy state ends before ShowDialog, so it is not active while the modal form is
            // open.
            Util.Trabalho.Descansar();
            
            if (objPedido.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// After confirmation, runs a stored procedure which the prompt describes as filling the
        /// latest Preço, IPI and ICMS on the list, then reloads the grid to show the new values.
        /// </summary>
        private void ObjBotao_Calcular_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma preenchimento do último Preço, IPI e ICMS?") == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_AZ_Drummer_Retorno_PC_Preencher_Precos");
                objConexao.Executar_Stored_Procedure(objStored_Procedure);


                Atualizar_Grid();
            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Saves the current live list as a named snapshot. It relies on myDataSet being filled,
        /// which holds when the button is enabled: that happens only on the Drummer tab in ATUAL
        /// mode.
        /// </summary>
        private void ObjBotao_Salvar_Lista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Componentes.CALTARIXFormularios.CALTARIXFormularios objCaltarixFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // The default description embeds the current time in yyyy-MM-dd HH:mm:ss form, and the
            // user may change it in the dialog.
            string sDescricao = string.Format("LISTA SALVA EM - {0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
            if (!objCaltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Salvar Lista", "", true, ref sDescricao)) return;

            Util.Trabalho.Iniciar(true);

            string sXML;

            using (StringWriter writer = new StringWriter())
            {
                // Writing the schema with the data lets the snapshot lookup handler rebuild the
                // typed columns through ReadXml.
                myDataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                sXML = writer.ToString();
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_AZ_Drummer_PC_Salvar_Lista");
                objStored_Procedure.Adicionar_Parametro("@drocs_descricao", SqlDbType.VarChar, sDescricao);
                // The current session id is stored with the snapshot, and Carregar(objConexao)
                // later joins through it to show who saved each list.
                objStored_Procedure.Adicionar_Parametro("@drocs_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                objStored_Procedure.Adicionar_Parametro("@drocs_dataset", SqlDbType.Xml, sXML);
                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                Util.Trabalho.Descansar();

                Util.Mensagem.Exibir_Informacao("Lista salva com sucesso.");
            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Creates one purchase order for each distinct supplier among the selected rows. It groups
        /// each supplier's rows by product into items, saves the order, and writes the order number
        /// back to those rows. It stops at the first order that fails to save.
        /// </summary>
        private void objBotao_Gerar_PC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração dos pedidos?") == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);

            int iGerados = 0;
            System.Exception myException = null;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsFilial objFilial = new Objetos.clsFilial(Util.Sessao.Sessao_Atual, objConexao) { ID = Util.Logon.Filial_Atual.ID };
                objFilial.Carregar();

                // Definindo tag de agrupamento dos selecionados
                string sTAG_Selecionados = Guid.NewGuid().ToString();

                // All selected rows get the same new GUID in drtoc_tag. Every later query in this
                // method then selects exactly this batch by that tag, rather than by a list of
                // ids.
                List<string> objSelecionados = gridView_PC.CALTARIX_Pegar_Chaves("drtoc_id", true);

                foreach (string sDRTOC_ID in objSelecionados)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Drummer_Retorno_Ordens_Compra", "WHERE drtoc_id = " + Convert.ToInt32(sDRTOC_ID), SQLEdit.eType.Edit);
                    objSQLEdit.Fd("drtoc_tag", sTAG_Selecionados);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }


                // Verificando se nenhum dos selecionados já tem pedido gerado
                StringBuilder objSQL = new StringBuilder();
                // If any row in the batch already has an order number, nothing is generated. The
                // tags written just above stay on those rows.
                objSQL = new StringBuilder();
                objSQL.AppendLine("SELECT COUNT(0)");
                objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                objSQL.AppendLine($"WHERE drtoc_tag = '{sTAG_Selecionados}' AND ISNULL(drtop_numero_pc_caltarix, '') <> ''");

                if (Convert.ToInt32(objConexao.Pegar_Campo(objSQL.ToString())) > 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Um ou mais itens selecionados já possuem pedido de compra gerado.");
                    // Returning here still runs the finally block, which closes the connection and
                    // ends the busy state.
                    return;
                }


                // Selecionando os fornecedores dos selecionados, para gerar 1 PC para cada Fornecedor
                objSQL = new StringBuilder();
                // Rows whose supplier code is '*' are excluded here. They get no order, and the
                // write-back below never touches them, because it also filters by supplier code.
                objSQL.AppendLine("SELECT DISTINCT drtoc_drfor_codigo");
                objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                objSQL.AppendLine($"WHERE drtoc_tag = '{sTAG_Selecionados}' AND drtoc_drfor_codigo <> '*'");

                DataSet objFornecedores = objConexao.Carregar_DataSet(objSQL.ToString());

                foreach (DataRow objRow in objFornecedores.Tables[0].Rows)
                {
                    // Carregando o fornecedor
                    Objetos.clsFornecedor objFornecedor = new Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                    // The stored drtoc_drfor_codigo is looked up as the supplier's Codigo, the
                    // same value Alterar Fornecedor writes.
                    objFornecedor.Codigo = objRow["drtoc_drfor_codigo"].ToString();
                    objFornecedor.Carregar_Por_Codigo();

                    // -----
                    Objetos.clsPedido_Compra objPedido_Compra = new Objetos.clsPedido_Compra(Util.Sessao.Sessao_Atual);
                    Negocios.Compras.Pedido_Compra.Pedido_Compra objNeg_Pedido = new Negocios.Compras.Pedido_Compra.Pedido_Compra(objPedido_Compra);
                    objNeg_Pedido.Novo();

                    // Informações Gerais
                    objNeg_Pedido.Cabecalho.Pedido.Numero = string.Empty;
                    objNeg_Pedido.Cabecalho.Pedido.Sufixo = string.Empty;
                    objNeg_Pedido.Cabecalho.Pedido.Data_Emissao = DateTime.Now;
                    objNeg_Pedido.Cabecalho.Pedido.Filial = objFilial;
                    objNeg_Pedido.Cabecalho.Pedido.Filial_Faturamento = null;
                    objNeg_Pedido.Cabecalho.Pedido.Moeda = null;
                    objNeg_Pedido.Cabecalho.Pedido.Tipo_Pedido_Compra = null;

                    // Definições de Cadastro
                    objNeg_Pedido.Cabecalho.Pedido.Fornecedor = objFornecedor;
                    // The buyer is the logged-in user's employee. The payment condition and the
                    // carrier come from the supplier, and fixed IDs are used when the supplier has
                    // none.
                    objNeg_Pedido.Cabecalho.Pedido.Comprador = new Objetos.clsComprador(Util.Sessao.Sessao_Atual) { ID = Util.Logon.Usuario_Logado.Funcionario.ID };
                    
                    // Parte 1
                    if (objFornecedor.Condicao_Pagamento != null)
                        objNeg_Pedido.Cabecalho.Pedido.Condicao_Pagamento = objFornecedor.Condicao_Pagamento;
                    else
                        objNeg_Pedido.Cabecalho.Pedido.Condicao_Pagamento = new Objetos.clsCondicao_Pagamento(null) { ID = "010011" };
                    
                    // Parte 2
                    if (objFornecedor.Transportadora != null)
                    {
                        objNeg_Pedido.Cabecalho.Pedido.Transportadora = objFornecedor.Transportadora;
                    }
                    else
                    {
                        objNeg_Pedido.Cabecalho.Pedido.Transportadora = new Objetos.clsTransportadora(null) { ID = "012116" };
                    }

                    // The supplier's freight type is compared case-insensitively: "CIF" gives CIF,
                    // "FOB" gives FOB, "OUTRO" gives OUTROS, and any other text falls back to CIF.
                    if (objFornecedor.Tipo_Frete.ToUpper() == "CIF") objNeg_Pedido.Cabecalho.Pedido.Tipo_Frete = Objetos.clsPedido_Compra.eTipo_Frete.CIF;
                    else if (objFornecedor.Tipo_Frete.ToUpper() == "FOB") objNeg_Pedido.Cabecalho.Pedido.Tipo_Frete = Objetos.clsPedido_Compra.eTipo_Frete.FOB;
                    else if (objFornecedor.Tipo_Frete.ToUpper() == "OUTRO") objNeg_Pedido.Cabecalho.Pedido.Tipo_Frete = Objetos.clsPedido_Compra.eTipo_Frete.OUTROS;
                    else objNeg_Pedido.Cabecalho.Pedido.Tipo_Frete = Objetos.clsPedido_Compra.eTipo_Frete.CIF;

                    objNeg_Pedido.Cabecalho.Pedido.Tipo_Frete_Descricao = string.Empty;

                    objNeg_Pedido.Cabecalho.Pedido.Contato = ".";
                    objNeg_Pedido.Cabecalho.Pedido.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(null) { ID = "010010001" };
                    
                    // Centro de Custo
                    Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita = new Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);

                    // A single cost center is loaded and attached as the only allocation entry, at
                    // 100 percent.
                    objCentro_Custo_Receita.ID = "01001265";
                    objCentro_Custo_Receita.Carregar();

                    List<Objetos.clsCentro_Custo_Receita_Rateio> objCentros_Custo_Receita_Rateio = new List<Objetos.clsCentro_Custo_Receita_Rateio>();
                    objCentros_Custo_Receita_Rateio.Add(new Objetos.clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = objCentro_Custo_Receita, Percentual_Rateio = 100M });

                    objNeg_Pedido.Cabecalho.Pedido.Centros_Custo_Rateio = objCentros_Custo_Receita_Rateio;

                    // Parâmetros de Fechamento
                    objNeg_Pedido.Cabecalho.Pedido.Carteira_Titutlo = null;
                    objNeg_Pedido.Cabecalho.Pedido.Tipo_Movimento = new Objetos.clsTipo_Movimento(null) { ID = 238, Pkey = "010239" };
                    objNeg_Pedido.Cabecalho.Pedido.Almoxarifado = new Objetos.clsAlmoxarifado(null) { Pkey = "11111111-1111-1111-1111-111111111111" };
                    objNeg_Pedido.Cabecalho.Pedido.Valor_Frete = 0.00M;
                    objNeg_Pedido.Cabecalho.Pedido.Valor_Despesas_Acessorias = 0.00M;
                    objNeg_Pedido.Cabecalho.Pedido.Valor_Seguro = 0.00M;
                    objNeg_Pedido.Cabecalho.Pedido.Valor_Desconto = 0.00M;
                    objNeg_Pedido.Cabecalho.Pedido.Frete_BC_IPI = false;

                    // Informações do Local de Entrega
                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega = new Objetos.clsEndereco(null);
                    // The delivery address is copied field by field from the current branch, and
                    // its city is rebuilt with the branch's UF and the country name "BRASIL".
                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega.Logradouro = objFilial.Endereco.Logradouro;
                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega.Numero = objFilial.Endereco.Numero;
                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega.Bairro = objFilial.Endereco.Bairro;
                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega.CEP = objFilial.Endereco.CEP;

                    Objetos.clsCidade objCidade = new Objetos.clsCidade(Util.Sessao.Sessao_Atual);
                    objCidade.Nome = objFilial.Endereco.Cidade.Nome;
                    objCidade.UF = new Objetos.clsUF(Util.Sessao.Sessao_Atual);
                    objCidade.UF.Sigla = objFilial.Endereco.UF;
                    objCidade.Pais = new Objetos.clsPais(Util.Sessao.Sessao_Atual);
                    objCidade.Pais.Nome = "BRASIL";

                    objNeg_Pedido.Cabecalho.Pedido.Endereco_Entrega.Cidade = objCidade;

                    // Informações Extras
                    objNeg_Pedido.Cabecalho.Pedido.Referencia = string.Empty;
                    objNeg_Pedido.Cabecalho.Pedido.Observacoes = string.Empty;
                    
                    // ---
                    // Itens
                    decimal dValorTotalPedido = 0;

                    // Merges the supplier's batch rows by product code. Price, IPI and ICMS take
                    // the maximum, quantity is summed, delivery takes the earliest date, and the
                    // sales-order numbers are joined. Example: two rows of one code with
                    // quantities 10 and 5 and orders PV1 and PV2 become one item of 15 with "PV1,
                    // PV2".
                    objSQL = new StringBuilder();
                    objSQL.AppendLine("SELECT");
                    objSQL.AppendLine("    drtoc_codigo,");
                    objSQL.AppendLine("    MAX(drtoc_preco) AS drtoc_preco,");
                    objSQL.AppendLine("    MAX(drtoc_ipi) AS drtoc_ipi,");
                    objSQL.AppendLine("    MAX(drtoc_icms) AS drtoc_icms,");
                    objSQL.AppendLine("    SUM(drtoc_quantidade) AS drtoc_quantidade,");
                    objSQL.AppendLine("    MIN(drtoc_data_entrega) AS drtoc_data_entrega,");
                    objSQL.AppendLine("    STRING_AGG( drtoc_numero_pedido, ', ' ) AS drtoc_numero_pedido");
                    objSQL.AppendLine("FROM Drummer_Retorno_Ordens_Compra");
                    objSQL.AppendLine("WHERE");
                    objSQL.AppendLine($"    drtoc_tag = '{sTAG_Selecionados}'");
                    // Single quotes in the code are doubled so it stays inside the SQL string
                    // literal.
                    objSQL.AppendLine($"    AND drtoc_drfor_codigo = '{objRow["drtoc_drfor_codigo"].ToString().Replace("'", "''")}'");
                    objSQL.AppendLine("GROUP BY drtoc_codigo");
                    
                    DataSet objItens = objConexao.Carregar_DataSet(objSQL.ToString());

                    foreach (DataRow objItemRow in objItens.Tables[0].Rows)
                    {
                        Objetos.clsProduto objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.Codigo = objItemRow["drtoc_codigo"].ToString();
                        objProduto.Carregar_Por_Codigo();

                        decimal dPreco = Convert.ToDecimal(objItemRow["drtoc_preco"]);
                        decimal dAliq_IPI = Convert.ToDecimal(objItemRow["drtoc_ipi"]);
                        decimal dAliq_ICMS = Convert.ToDecimal(objItemRow["drtoc_icms"]);

                        Objetos.clsPedido_Compra_Item objPedidoItem = new Objetos.clsPedido_Compra_Item(Util.Sessao.Sessao_Atual);
                        objPedidoItem.Produto = objProduto;
                        objPedidoItem.Descricao_Produto = objProduto.Descricao;
                        objPedidoItem.Quantidade = Convert.ToDecimal(objItemRow["drtoc_quantidade"]);
                        objPedidoItem.Unitario_Sem_Desconto = dPreco;
                        objPedidoItem.Desconto_Percentual = 0.00M;
                        // With the discount fixed at 0, the unit price equals the undiscounted
                        // price; example: 12.50 * (1 - 0 / 100) = 12.50.
                        objPedidoItem.Unitario = objPedidoItem.Unitario_Sem_Desconto * (1 - (objPedidoItem.Desconto_Percentual / 100));
                        objPedidoItem.IPI_Aliquota = dAliq_IPI;
                        objPedidoItem.ICMS_Aliquota = dAliq_ICMS;
                        objPedidoItem.ICMS_Base_Calculo_Percentual = 100;
                        objPedidoItem.Observacoes_Tipo = Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Descricao_Do_Cliente;
                        objPedidoItem.Data_Entrega = Convert.ToDateTime(objItemRow["drtoc_data_entrega"]);
                        objPedidoItem.Peso_Liquido_Unitario = objProduto.Peso_Liquido;
                        objPedidoItem.Documento_Atendido = objItemRow["drtoc_numero_pedido"].ToString();
                        objPedidoItem.Part_Number = string.Empty;
                        objPedidoItem.Data_Entrega_Fornecedor = Convert.ToDateTime(objItemRow["drtoc_data_entrega"]);
                        objPedidoItem.ICMS_ST_IVA = 0.00M;
                        objPedidoItem.ICMS_ST_Valor_Base = 0.00M;
                        objPedidoItem.ICMS_ST_Valor = 0.00M;
                        objPedidoItem.Observacoes = string.Empty;
                        objPedidoItem.Buoi_indicador_buoi_fkey = null;
                        objPedidoItem.Buoi_indicador_unitario = 0.00M;

                        objNeg_Pedido.Itens.Adicionar(objPedidoItem, Negocios.Compras.Pedido_Compra.Pedido_Compra_Item.eCRUD_Situacao.Novo);

                        // Calculando valor para adicionar ao TOTAL do pedido
                        decimal dTotalIPI = 0;
                        // IPI is added only when its rate is above zero, rounded to 2 places away
                        // from zero, and ICMS is not added. Example: quantity 3 at price 10.05
                        // with IPI 5 gives 30.15 * 5 / 100 = 1.5075, rounded to 1.51, so the line
                        // adds 31.66 to the order total.
                        if (objPedidoItem.IPI_Aliquota > 0)
                        {
                            dTotalIPI = Math.Round((objPedidoItem.Quantidade * dPreco) * objPedidoItem.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        dValorTotalPedido += objPedidoItem.Quantidade * dPreco + dTotalIPI;
                    }

                    // Setando valor total do pedido
                    objNeg_Pedido.Cabecalho.Pedido.Valor_Total = dValorTotalPedido;

                    // ---
                    System.Exception mySalvarException = objNeg_Pedido.Salvar();
                    // Salvar reports failure by returning an exception instead of throwing, and
                    // null means the order was saved.
                    if (mySalvarException == null)
                    {
                        // Writes the new order number to every batch row of this supplier. That
                        // makes the already-generated check reject these rows in any later run.
                        objSQL = new StringBuilder();
                        objSQL.AppendLine("UPDATE Drummer_Retorno_Ordens_Compra");
                        objSQL.AppendLine($"SET drtop_numero_pc_caltarix = '{objNeg_Pedido.Cabecalho.Pedido.Numero?.Replace("'", "''")}'");
                        objSQL.AppendLine("WHERE");
                        objSQL.AppendLine($"    drtoc_tag = '{sTAG_Selecionados}'");
                        objSQL.AppendLine($"    AND drtoc_drfor_codigo = '{objRow["drtoc_drfor_codigo"].ToString().Replace("'", "''")}'");
                        
                        objConexao.Executar_Sql(objSQL.ToString());

                        iGerados++;
                    }
                    else
                    {
                        // The failure is reported at once, kept for the final message, and stops
                        // the loop. Orders saved before it remain, with their numbers already
                        // written back.
                        Util.Erros.Processar_Erro(mySalvarException);

                        myException = mySalvarException;
                        
                        break;
                    }
                }

                Atualizar_Grid();

                // Reports one of three outcomes. Example: suppliers A, B and C where B fails to
                // save gives "Alguns pedidos foram gerados: 1", and C is never attempted.
                if (myException == null) Util.Mensagem.Exibir_Informacao($"Pedidos Gerados: {iGerados}");
                else
                {
                    if (iGerados == 0) Util.Mensagem.Exibir_Aviso($"Nenhum pedido foi gerado devido a erros.");
                    else Util.Mensagem.Exibir_Aviso($"Alguns pedidos foram gerados: {iGerados}, porém o processo não chegou ao final devido a erros.");
                }
            }
            catch (System.Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }
    }
}
