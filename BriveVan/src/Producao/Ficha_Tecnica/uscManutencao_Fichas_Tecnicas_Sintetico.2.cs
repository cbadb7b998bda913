/*
 * Lists products with their structure summary (status, code, description, unit, route count,
 * allocated percentage, product type, dates) and can total component costs for the selected ones.
 * Carregar sets up the grid once and runs the first load. Gerenciar_Ribbon can only reach the
 * buttons after Criar_Ribbon has stored the ribbon; before that its lookups fail and the failures
 * are swallowed. Loading and costing both run their database work on a worker task and apply the
 * results on the UI thread. The grid's progress panel serves as a shared busy flag that refuses a
 * second run. Row actions open the product record or raise CALTARIX_Detalhar_Estrutura for the
 * host.
 */
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms.Util;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Hidden from the designer toolbox. InitializeComponent lays out the grid and the options
    /// panel from resources.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Fichas_Tecnicas_Sintetico : UserControl
    {
        /// <summary>
        /// Holds one selected row and the costs computed for it. The worker fills the decimals, and
        /// the UI thread later copies them into Linha.
        /// </summary>
        private class Item_Custo
        {
            public DataRow Linha
            {
                get;
                set;
            }

            public string Prod_Pkey
            {
                get;
                set;
            }

            public decimal Custo_Reposicao
            {
                get;
                set;
            }

            public decimal Custo_Medio
            {
                get;
                set;
            }

            public decimal Custo_Ultima_Entrada
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Set by Criar_Ribbon. Gerenciar_Ribbon finds its buttons by name through it, so until
        /// then every lookup fails inside that method's catch.
        /// </summary>
        private RibbonControl myRibbonControl;
        private PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Options bar above the grid. The designer leaves it unlinked, and Inicializar_Componentes
        /// ties it to gridView_Sintetico.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn5;
        private GridColumn gridColumn4;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn14;
        private GridColumn gridColumn13;
        private GridColumn gridColumn12;
        private SvgImageCollection svgImageCollection;
        private SimpleButton simpleButton_Atualizar_Grid;

        /// <summary>
        /// Busy state is shown as the grid's progress panel. The refresh and cost routines read it
        /// to refuse a second run while one is in progress.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                // The flag is the progress panel's own state, so there is no separate field to
                // keep in sync.
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // True starts the panel and false stops it. Setting true twice is not prevented
                // here, so callers check the getter first.
                if (value)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                    return;
                }
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Set after the first Carregar call whether or not that load succeeded. A failed first
        /// load is then retried only through the refresh button.
        /// </summary>
        private bool myCarregado = false;

        private IContainer components = null;

        /// <summary>
        /// Raised only from ObjBotao_Detalhar_Estrutura_ItemClick, carrying the focused product's
        /// prod_pkey as ID.
        /// </summary>
        public event EventHandler<DetEstrutura_EvtArgs> CALTARIX_Detalhar_Estrutura;

        /// <summary>
        /// The wiring here only routes events. Nothing is loaded until Carregar runs.
        /// </summary>
        public uscManutencao_Fichas_Tecnicas_Sintetico()
        {
            InitializeComponent();
            // The refresh button passes an empty ID, so no row is refocused after the reload.
            simpleButton_Atualizar_Grid.Click += delegate
            {
                Atualizar_Grid();
            };
            gridView_Sintetico.DoubleClick += delegate (object s, EventArgs ee)
            {
                // A double-click on a row acts like the "Detalhar Estrutura" button. The handler
                // ignores its event args, so null is passed.
                ObjBotao_Detalhar_Estrutura_ItemClick(s, null);
            };
            // Focus, selection and filter changes can all change the set of keys Gerenciar_Ribbon
            // counts, so each one re-evaluates the buttons.
            gridView_Sintetico.FocusedRowChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += delegate
            {
                Gerenciar_Ribbon();
            };
        }

        private void Limpar_Filtros()
        {
        }

        /// <summary>
        /// Called once from Carregar. It hands the grid to the options bar, picks which bar buttons
        /// show, applies the view settings, and sets the ribbon buttons before any data is bound.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Checkbox selection is turned on here. The cost actions read the selected row
            // handles, and the ribbon counts the selected keys.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, atributos);
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// Initialization and the first load happen only on the first call. Later calls do nothing.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
                Atualizar_Grid();
            }
            myCarregado = true;
        }

        /// <summary>
        /// Used by the first load and the refresh button. An empty ID skips the refocus loop.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the list from the stored procedure off the UI thread. When an ID is given, the
        /// row whose ID column matches it, ignoring case, gets the focus after the reload.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A second refresh while one is running is ignored rather than queued.
            if (CALTARIX_Trabalhando)
            {
                return;
            }
            // Set before the connection is created, so a refresh click during the load hits the
            // guard above.
            CALTARIX_Trabalhando = true;
            // The connection and procedure are created on the UI thread. The worker fills objSP
            // and closes the connection, and only objSP's result is read after the await.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fichas_Tecnicas_Sintetico_Atualizar_Grid");
            // The await resumes on the UI thread, which is where the grid is rebound below.
            Exception ex = await Task.Run(() => {
                try
                {
                    objConexao.Carregar_Stored_Procedure(objSP);
                    return null;
                }
                catch (Exception ex2)
                {
                    return ex2;
                }
                finally
                {
                    // Closed only if it is open. A connection that never opened is left as it is.
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            });
            // Table 0 of the procedure's result becomes the source. The designer columns bind to
            // it by FieldName, and its prod_pkey column is what the ribbon and row actions read.
            if (ex == null)
            {
                // The grid is rebound only on success. On failure the previous data stays in
                // place.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Scans handles 0 to RowCount - 1 and stops at the first match. If nothing
                    // matches, the focus stays where the rebinding left it.
                    for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    {
                        if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            // Ribbon buttons are re-evaluated against the new data before the busy flag is
            // cleared.
            Gerenciar_Ribbon();
            // Cleared even when the load failed, so the next refresh is not blocked.
            CALTARIX_Trabalhando = false;
            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Totals component costs for the selected products and writes them into the Total_Custo_*
        /// columns. Each flag picks one cost kind, and the flags can be combined. The database work
        /// runs off the UI thread, and the results are applied back on it.
        /// </summary>
        private async void Calcular_Custo(bool bCRA, bool bCMA, bool bCUE)
        {
            // Skipped before any data is loaded, or while a load or another costing run is in
            // progress.
            if (gridControl_Sintetico.DataSource == null || CALTARIX_Trabalhando)
            {
                return;
            }
            // Only the selected rows are costed. If nothing is selected the method stops before
            // asking for a warehouse or touching the database.
            List<int> iHandles = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
            if (iHandles.Count == 0)
            {
                return;
            }
            clsAlmoxarifado almoxarifado = null;
            // The average cost is tied to a warehouse, so the user must pick one. Cancelling the
            // picker (a null result) aborts the whole calculation, including the other flags.
            if (bCMA)
            {
                // The warehouse comes back through the out parameter and is later passed to
                // Preencher_Custo_Medio on the worker.
                new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Almoxarifado(out almoxarifado);
                if (almoxarifado == null)
                {
                    return;
                }
            }
            // The rows and their prod_pkey values are collected here on the UI thread. The worker
            // then reads only these Item_Custo objects and never the grid or the DataTable.
            List<Item_Custo> itens_Custo = new List<Item_Custo>();
            // Keeping the DataRow instead of the handle ties each result to its own row even if
            // the view's row order changes before the results return.
            foreach (int iHandle in iHandles)
            {
                // GetDataRow returns null for handles that are not data rows, such as group rows,
                // and those handles are skipped.
                DataRow linha = ((ColumnView)gridView_Sintetico).GetDataRow(iHandle);
                if (linha != null)
                {
                    itens_Custo.Add(new Item_Custo
                    {
                        Linha = linha,
                        Prod_Pkey = linha["prod_pkey"].ToString()
                    });
                }
            }
            // Reached when every selected handle was a non-data row, for example when only group
            // rows were selected.
            if (itens_Custo.Count == 0)
            {
                return;
            }
            // The session is captured before Task.Run so the worker uses this value rather than
            // reading Util.Sessao from another thread.
            clsSessao sessao = Util.Sessao.Sessao_Atual;
            CALTARIX_Trabalhando = true;
            // Exceptions are returned rather than thrown. This lets the busy flag be cleared
            // before the error is shown, and stops an async void from letting an exception escape.
            Exception ex = await Task.Run(delegate
            {
                // Declared outside the try so the finally block can close it. It is null if the
                // constructor threw.
                ConexaoSqlClient c = null;
                try
                {
                    // Unlike the grid load, the connection here is created inside the worker.
                    c = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // The server date is read once, so every product's average cost is taken at
                    // the same moment.
                    DateTime dtServidor = c.Pegar_Data_Servidor();
                    // All products share one connection. It is closed in the finally block even
                    // when a product throws, and that product's error aborts the remaining ones.
                    foreach (Item_Custo objItem in itens_Custo)
                    {
                        // Each product object holds only the key. The session goes to Estrutura,
                        // not to clsProduto.
                        clsProduto clsProduto = new clsProduto(null);
                        clsProduto.Pkey = objItem.Prod_Pkey;
                        // Built per product with the captured session and the worker's connection.
                        Negocios.Producao.Estrutura.Estrutura estrutura = new Negocios.Producao.Estrutura.Estrutura(sessao, c, clsProduto);
                        // The structure is flattened for a quantity of one, so each total is the
                        // cost of one unit of the product.
                        List<Negocios.Producao.Estrutura.Estrutura_Item> list = estrutura.Pegar_Estrutura_Plana(decimal.One);
                        // The flat list is filtered before any sum. All three totals are taken
                        // from this same filtered list.
                        list = estrutura.Filtrar_Apenas_Possui_Filhos(list, false);
                        // With the all-costs button the three branches run in turn on the same
                        // flattened list, so one flattening serves all three totals.
                        if (bCRA)
                        {
                            objItem.Custo_Reposicao = list.Sum((Negocios.Producao.Estrutura.Estrutura_Item item) => item.Total_Custo_Reposicao_Recursivo);
                        }
                        if (bCMA)
                        {
                            // Average and last-purchase costs must be filled into the list before
                            // their recursive totals are summed. Replacement cost needs no fill
                            // step.
                            estrutura.Preencher_Custo_Medio(list, dtServidor, almoxarifado, c);
                            // Example: if the filtered list holds two items whose recursive
                            // average totals are 2.50 and 1.25, Custo_Medio becomes 3.75.
                            objItem.Custo_Medio = list.Sum((Negocios.Producao.Estrutura.Estrutura_Item item) => item.Total_Custo_Medio_Recursivo);
                        }
                        if (bCUE)
                        {
                            estrutura.Preencher_Custo_Ultima_Entrada(list, c);
                            objItem.Custo_Ultima_Entrada = list.Sum((Negocios.Producao.Estrutura.Estrutura_Item item) => item.Total_Custo_Ultima_Entrada_Recursivo);
                        }
                    }
                    return null;
                }
                catch (Exception ex2)
                {
                    return ex2;
                }
                finally
                {
                    // c is null only if the connection constructor threw. Otherwise it is closed
                    // if it is open.
                    if (c != null && c.Estado_Conexao == ConnectionState.Open)
                    {
                        c.Fechar();
                    }
                }
            });
            // If any product failed, no totals are written, including those already computed for
            // earlier products.
            if (ex == null)
            {
                ((BaseView)gridView_Sintetico).BeginDataUpdate();
                // The writes are batched between BeginDataUpdate and EndDataUpdate, so the view
                // refreshes once rather than once per cell. EndDataUpdate sits in finally, so the
                // view is not left suspended after an exception.
                try
                {
                    // Only the requested columns are overwritten. For example, after a
                    // replacement-only run, earlier average and last-purchase values in the rows
                    // stay as they were.
                    foreach (Item_Custo item_Custo in itens_Custo)
                    {
                        if (bCRA)
                        {
                            item_Custo.Linha["Total_Custo_Reposicao"] = item_Custo.Custo_Reposicao;
                        }
                        if (bCMA)
                        {
                            item_Custo.Linha["Total_Custo_Medio"] = item_Custo.Custo_Medio;
                        }
                        if (bCUE)
                        {
                            item_Custo.Linha["Total_Custo_Ultima_Entrada"] = item_Custo.Custo_Ultima_Entrada;
                        }
                    }
                }
                finally
                {
                    ((BaseView)gridView_Sintetico).EndDataUpdate();
                }
                gridControl_Sintetico.RefreshDataSource();
                // Each shown column is moved to the end in the order replacement, average, last
                // purchase. So "all costs" leaves them in that order at the right edge.
                if (bCRA)
                {
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Reposicao"].Visible = true;
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Reposicao"].VisibleIndex = ((CollectionBase)((ColumnView)gridView_Sintetico).Columns).Count - 1;
                }
                // The designer defines 14 columns, so each reveal sets VisibleIndex to 13. A later
                // reveal takes that slot and pushes the earlier column one place left.
                if (bCMA)
                {
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Medio"].Visible = true;
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Medio"].VisibleIndex = ((CollectionBase)((ColumnView)gridView_Sintetico).Columns).Count - 1;
                }
                if (bCUE)
                {
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Ultima_Entrada"].Visible = true;
                    ((ColumnView)gridView_Sintetico).Columns["Total_Custo_Ultima_Entrada"].VisibleIndex = ((CollectionBase)((ColumnView)gridView_Sintetico).Columns).Count - 1;
                }
            }
            // The busy flag is cleared on every path after the worker has started. Early returns
            // above happen before it is set.
            CALTARIX_Trabalhando = false;
            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Enables the ribbon buttons from the number of selected prod_pkey keys. Detail actions
        /// need exactly one key, and cost actions need at least one.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Any failure here, including a null myRibbonControl before Criar_Ribbon or a missing
            // button, drops to the catch. The catch tries to disable all six buttons, and a
            // failure there is ignored too.
            try
            {
                List<string> list = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey");
                // Example: two selected products enable the four cost buttons but disable both
                // detail buttons. With none selected, all six are disabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = list.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = list.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CRA").Enabled = list.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CMA").Enabled = list.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CUE").Enabled = list.Count >= 1;
                // CALL is the all-costs button and follows the same at-least-one rule.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CALL").Enabled = list.Count >= 1;
            }
            catch
            {
                try
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CRA").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CMA").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CUE").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_CALL").Enabled = false;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the ribbon for this screen. The button names given here must match the names
        /// Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored first, because Gerenciar_Ribbon can only reach the buttons created below
            // through this ribbon.
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup ribbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup.Tag = "##";
            BarButtonItem barButtonItem = ribbonPageGroup.CALTARIX_Criar_Botao("Detalhar Produto", "barButtonItem_Detalhes", Icones_16.Detalhar, Icones_32.Detalhar);
            barButtonItem.ItemClick += ObjBotao_Detalhes_ItemClick;
            BarButtonItem barButtonItem2 = ribbonPageGroup.CALTARIX_Criar_Botao("Detalhar Estrutura", "barButtonItem_Detalhar_Estrutura", Icones_16.Estrutura_1, Icones_32.Estrutura_1);
            barButtonItem2.ItemClick += ObjBotao_Detalhar_Estrutura_ItemClick;
            RibbonPageGroup ribbonPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            ribbonPageGroup2.Tag = "##";
            // The submenu sits in the Avançado group. The four cost buttons are created through
            // the Principal group with the extra arguments shown, then added to this submenu
            // below.
            BarSubItem barSubItem = ribbonPageGroup2.CALTARIX_Criar_BarSubItem("Apurar Custo", "barSubItem_Apurar_Custo", svgImageCollection["costanalysis"]);
            BarButtonItem barButtonItem3 = ribbonPageGroup.CALTARIX_Criar_Botao("Total por Custo de Reposição Atual", "barButtonItem_Custo_CRA", Icones_16.Vazio, Icones_32.Vazio, null, false);
            barButtonItem3.ItemClick += delegate
            {
                Calcular_Custo(bCRA: true, bCMA: false, bCUE: false);
            };

            BarButtonItem barButtonItem4 = ribbonPageGroup.CALTARIX_Criar_Botao("Total por Custo Médio Atual", "barButtonItem_Custo_CMA", Icones_16.Vazio, Icones_32.Vazio, null, false);
            barButtonItem4.ItemClick += delegate
            {
                Calcular_Custo(bCRA: false, bCMA: true, bCUE: false);
            };

            BarButtonItem barButtonItem5 = ribbonPageGroup.CALTARIX_Criar_Botao("Total por Custo da Última Compra", "barButtonItem_Custo_CUE", Icones_16.Vazio, Icones_32.Vazio, null, false);
            barButtonItem5.ItemClick += delegate
            {
                Calcular_Custo(bCRA: false, bCMA: false, bCUE: true);
            };

            // The four handlers differ only in their flags: one cost kind each, or all three for
            // this last one.
            BarButtonItem barButtonItem6 = ribbonPageGroup.CALTARIX_Criar_Botao("Total por Todos os Custos", "barButtonItem_Custo_CALL", Icones_16.Vazio, Icones_32.Vazio, null, false);
            barButtonItem6.ItemClick += delegate
            {
                Calcular_Custo(bCRA: true, bCMA: true, bCUE: true);
            };

            // The order of AddItem sets the submenu order: replacement, average, last purchase,
            // all.
            barSubItem.AddItem(barButtonItem3);
            barSubItem.AddItem(barButtonItem4);
            barSubItem.AddItem(barButtonItem5);
            barSubItem.AddItem(barButtonItem6);
            RibbonPageGroup ribbonPageGroup3 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup3.Tag = "##";
            BarButtonItem barButtonItem7 = ribbonPageGroup3.CALTARIX_Criar_Botao_Fechar();
            barButtonItem7.ItemClick += delegate
            {
                ParentForm.Close();
            };
        }

        /// <summary>
        /// Raises CALTARIX_Detalhar_Estrutura with the focused row's prod_pkey. Nothing happens without
        /// a focused data row or a subscriber.
        /// </summary>
        private void ObjBotao_Detalhar_Estrutura_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle >= 0)
            {
                // The key comes from prod_pkey, the same column Gerenciar_Ribbon counts, and is
                // raised as ID.
                string ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
                if (this.CALTARIX_Detalhar_Estrutura != null)
                {
                    this.CALTARIX_Detalhar_Estrutura(this, new DetEstrutura_EvtArgs
                    {
                        ID = ID
                    });
                }
            }
        }

        /// <summary>
        /// Opens the product record for the focused row. The busy indicator is cleared before
        /// ShowDialog, so it does not stay on while the modal form is open.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a focused data row the button does nothing.
            if (gridView_Sintetico.FocusedRowHandle >= 0)
            {
                // The product record is loaded while the busy indicator shows, before the form is
                // displayed.
                Util.Trabalho.Iniciar(true);
                string Prod_PKey = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
                frmCad_Produto frmCad_Produto = new frmCad_Produto();
                frmCad_Produto.Carregar(Prod_PKey);
                Util.Trabalho.Descansar();
                frmCad_Produto.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns svgImageCollection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with most sizes and texts taken from the resource file. The grid's
        /// columns bind by FieldName to the procedure's result. gridColumn14, 13 and 12 are the
        /// Total_Custo_* columns that Calcular_Custo fills and reveals. gridColumn10 and 11 hold
        /// prod_pkey and prod_prmo_fkey.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscManutencao_Fichas_Tecnicas_Sintetico));
            panelControl_Opcoes_Grid = new PanelControl();
            simpleButton_Atualizar_Grid = new SimpleButton();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new GridControl();
            gridView_Sintetico = new GridView();
            gridColumn5 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn14 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn12 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            svgImageCollection = new SvgImageCollection(components);
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((ISupportInitialize)gridView_Sintetico).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            resources.ApplyResources(panelControl_Opcoes_Grid, "panelControl_Opcoes_Grid");
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Atualizar_Grid);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            // 
            // simpleButton_Atualizar_Grid
            // 
            resources.ApplyResources(simpleButton_Atualizar_Grid, "simpleButton_Atualizar_Grid");
            simpleButton_Atualizar_Grid.ImageOptions.ImageKey = resources.GetString("simpleButton_Atualizar_Grid.ImageOptions.ImageKey");
            simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Atualizar_Grid.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage");
            simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new Size(20, 20);
            simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            resources.ApplyResources(caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Sintetico
            // 
            resources.ApplyResources(gridControl_Sintetico, "gridControl_Sintetico");
            gridControl_Sintetico.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.AccessibleDescription");
            gridControl_Sintetico.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.AccessibleName");
            gridControl_Sintetico.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.AllowHtmlTextInToolTip");
            gridControl_Sintetico.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.Anchor");
            gridControl_Sintetico.EmbeddedNavigator.AutoSize = (bool)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.AutoSize");
            gridControl_Sintetico.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.BackgroundImage");
            gridControl_Sintetico.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.BackgroundImageLayout");
            gridControl_Sintetico.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.ImeMode");
            gridControl_Sintetico.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.MaximumSize");
            gridControl_Sintetico.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.TextLocation");
            gridControl_Sintetico.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.ToolTip");
            gridControl_Sintetico.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType)resources.GetObject("gridControl_Sintetico.EmbeddedNavigator.ToolTipIconType");
            gridControl_Sintetico.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Sintetico.EmbeddedNavigator.ToolTipTitle");
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            resources.ApplyResources(gridView_Sintetico, "gridView_Sintetico");
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn5, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn6, gridColumn7, gridColumn14, gridColumn13, gridColumn12, gridColumn8, gridColumn9, gridColumn10, gridColumn11 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(gridColumn5, "gridColumn5");
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn5.FieldName = "Situacao";
            gridColumn5.ImageOptions.ImageKey = resources.GetString("gridColumn5.ImageOptions.ImageKey");
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.ImageOptions.ImageKey = resources.GetString("gridColumn1.ImageOptions.ImageKey");
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("gridColumn1.Summary"), resources.GetString("gridColumn1.Summary1"), resources.GetString("gridColumn1.Summary2")) });
            // 
            // gridColumn2
            // 
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.ImageOptions.ImageKey = resources.GetString("gridColumn2.ImageOptions.ImageKey");
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn3
            // 
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.ImageOptions.ImageKey = resources.GetString("gridColumn3.ImageOptions.ImageKey");
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(gridColumn4, "gridColumn4");
            gridColumn4.DisplayFormat.FormatString = "{0:N0} Rota(s)";
            gridColumn4.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn4.FieldName = "Qtde_Rotas";
            gridColumn4.ImageOptions.ImageKey = resources.GetString("gridColumn4.ImageOptions.ImageKey");
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn6
            // 
            resources.ApplyResources(gridColumn6, "gridColumn6");
            gridColumn6.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn6.FieldName = "Perc_Alocado";
            gridColumn6.ImageOptions.ImageKey = resources.GetString("gridColumn6.ImageOptions.ImageKey");
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn7
            // 
            resources.ApplyResources(gridColumn7, "gridColumn7");
            gridColumn7.FieldName = "tipr_desc";
            gridColumn7.ImageOptions.ImageKey = resources.GetString("gridColumn7.ImageOptions.ImageKey");
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn14
            // 
            resources.ApplyResources(gridColumn14, "gridColumn14");
            gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn14.DisplayFormat.FormatString = "{0:C4}";
            gridColumn14.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn14.FieldName = "Total_Custo_Reposicao";
            gridColumn14.ImageOptions.ImageKey = resources.GetString("gridColumn14.ImageOptions.ImageKey");
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn13
            // 
            resources.ApplyResources(gridColumn13, "gridColumn13");
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn13.DisplayFormat.FormatString = "{0:C4}";
            gridColumn13.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn13.FieldName = "Total_Custo_Medio";
            gridColumn13.ImageOptions.ImageKey = resources.GetString("gridColumn13.ImageOptions.ImageKey");
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.FixedWidth = true;
            gridColumn13.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn12
            // 
            resources.ApplyResources(gridColumn12, "gridColumn12");
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn12.DisplayFormat.FormatString = "{0:C4}";
            gridColumn12.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn12.FieldName = "Total_Custo_Ultima_Entrada";
            gridColumn12.ImageOptions.ImageKey = resources.GetString("gridColumn12.ImageOptions.ImageKey");
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn8
            // 
            resources.ApplyResources(gridColumn8, "gridColumn8");
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn8.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn8.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn8.FieldName = "prod_regi_date";
            gridColumn8.ImageOptions.ImageKey = resources.GetString("gridColumn8.ImageOptions.ImageKey");
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn9
            // 
            resources.ApplyResources(gridColumn9, "gridColumn9");
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn9.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn9.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn9.FieldName = "prod_upda_date";
            gridColumn9.ImageOptions.ImageKey = resources.GetString("gridColumn9.ImageOptions.ImageKey");
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // gridColumn10
            // 
            resources.ApplyResources(gridColumn10, "gridColumn10");
            gridColumn10.FieldName = "prod_pkey";
            gridColumn10.ImageOptions.ImageKey = resources.GetString("gridColumn10.ImageOptions.ImageKey");
            gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(gridColumn11, "gridColumn11");
            gridColumn11.FieldName = "prod_prmo_fkey";
            gridColumn11.ImageOptions.ImageKey = resources.GetString("gridColumn11.ImageOptions.ImageKey");
            gridColumn11.Name = "gridColumn11";
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("properties", "image://svgimages/setup/properties.svg");
            svgImageCollection.Add("costanalysis", "image://svgimages/outlook inspired/costanalysis.svg");
            // 
            // uscManutencao_Fichas_Tecnicas_Sintetico
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Fichas_Tecnicas_Sintetico";
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Sintetico).EndInit();
            ((ISupportInitialize)gridView_Sintetico).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
    }
}
