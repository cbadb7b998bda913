/*
 * Shows the released billing requests in a grid and lets the user invoice them, cancel their
 * release, or open request and order details. The owner builds the control with its form, calls
 * Carregar once to set up the grid, and calls Criar_Ribbon to add the buttons. Atualizar_Grid runs
 * a stored procedure off the UI thread, binds the returned table and puts focus back on the
 * previous request. Each change of focus, selection or filter recomputes which ribbon buttons are
 * enabled and refills the notes panel from the focused row. Two pieces of state are shared:
 * myRibbonControl stays null until Criar_Ribbon runs, and CALTARIX_Trabalhando is the busy flag
 * that blocks overlapping loads.
 */
namespace BriveVan.Faturamento.Manutencao_Faturamento {
    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan.Componentes;
    using BriveVan.Componentes.CALTARIXFormularios;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Consultas.Central_Informacoes.Pedido_Venda;
    using BriveVan.Idiomas;
    using BriveVan.Negocios.Faturamento.Caixa;
    using BriveVan.Negocios.Vendas.Pedidos;
    using BriveVan.Objetos;
    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Lists released billing requests and invoices them. Cash-register state, emission type and
    /// extra ribbon groups come from the owner only when it is a frmManutencao_Faturamento.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Faturamento_Solicitacoes : UserControl {
        /// <summary>
        /// Read only through casts to frmManutencao_Faturamento, for cash-register state, emission
        /// type and extra ribbon groups. It is also passed as the owner to the invoicing and
        /// order-screen calls.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes as the key for loading this grid's
        /// saved layouts for the logged-in user.
        /// </summary>
        private const string myGrid_Layout_ID = "E3844410-E831-4E10-A534-59C92B072944";
        /// <summary>
        /// Stays null until Criar_Ribbon runs. Gerenciar_Ribbon returns early while it is null.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar, so Inicializar_Componentes runs only the first time.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Owns svgImageCollection, which Dispose releases through this container.
        /// </summary>
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private SvgImageCollection svgImageCollection;
        private SimpleButton simpleButton_Atualizar_Grid;
        private LabelControl labelControl_Caixa;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        /// <summary>
        /// Bottom panel whose three notes Ajustar_Indicadores fills from the hidden note columns of
        /// the focused row.
        /// </summary>
        private uscFaturamento_Observacoes uscFaturamento_Observacoes;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        /// <summary>
        /// Mirrors the grid's progress panel. Atualizar_Grid uses it to refuse overlapping loads
        /// and resets it in finally.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get {
                // The busy state is read from the progress panel itself, so there is no separate
                // flag that could drift out of step with it.
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }

            set {
                if (value) {
                    // True shows the grid's progress panel and false hides it. Atualizar_Grid sets
                    // it to true before loading and back to false in finally.
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }

                else {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Raised after invoicing, only when at least one invoice ID was generated.
        /// </summary>
        public event EventHandler<Faturar_EventArgs> CALTARIX_Solicitacao_Faturado;

        /// <summary>
        /// When owner is not a frmManutencao_Faturamento, the cash-register label click and ribbon
        /// groups are skipped and invoicing uses emission type 1.
        /// </summary>
        public uscManutencao_Faturamento_Solicitacoes(Form owner) {
            // The handlers below are attached only after InitializeComponent, because the controls
            // they use are created there. Subscribing earlier would throw a NullReferenceException
            // on the null fields.
            myOwner = owner;
            InitializeComponent();
            // Atualizar_Grid catches its own exceptions, so awaiting it here does not pass errors
            // up to the button.
            simpleButton_Atualizar_Grid.Click += async (s, e) => {
                await Atualizar_Grid();
            };
            // Only a frmManutencao_Faturamento owner reacts to the click. For any other owner, the
            // null-conditional call makes the click do nothing.
            labelControl_Caixa.Click += (s, e) => {
                (myOwner as frmManutencao_Faturamento)?.Exibir_Detalhes_Caixa();
            };
            // Button states depend on the set of selected keys and the notes depend on the focused
            // row, so focus, selection and filter changes each refresh both.
            gridView_Sintetico.FocusedRowChanged += (s, e) => {
                Gerenciar_Ribbon();
                Ajustar_Indicadores();
            };
            // Double-click reuses the request details handler. It passes null event args, which
            // that handler never reads.
            gridView_Sintetico.DoubleClick += (s, ee) => {
                // Uses the same focused-row rule as the ribbon button, so a double-click that
                // leaves no data row focused does nothing.
                this.ObjBotao_Detalhes_ItemClick(s, null);
            };
            gridView_Sintetico.SelectionChanged += (s, e) => {
                this.Gerenciar_Ribbon();
                this.Ajustar_Indicadores();
            };
            // A filter changes which rows are visible and can move focus, so the buttons and notes
            // are recomputed for the new view.
            gridView_Sintetico.ColumnFilterChanged += (s, e) => {
                this.Gerenciar_Ribbon();
                this.Ajustar_Indicadores();
            };
        }

        private void Inicializar_Componentes() {
            // Links the options panel to this grid view. The column, expand, collapse, export and
            // print buttons switched on below act on this view.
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
            // Saved layouts are loaded per user, keyed by the fixed layout GUID.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // The returned task is not awaited here. The busy guard in Atualizar_Grid still keeps
            // a second load from starting while one runs.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => {
                Atualizar_Grid();
            };
            // Checkbox selection is what makes multi-row selection possible. Gerenciar_Ribbon and
            // the invoice handler count that selection.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            // Has an effect only if Criar_Ribbon has already stored the ribbon. Otherwise it
            // returns at once.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The notes panel follows the focused row. With no data row focused (negative handle) all
        /// three notes are cleared.
        /// </summary>
        private void Ajustar_Indicadores() {
            // DevExpress gives group rows and the "no row" state negative handles. Both cases
            // clear the panel instead of reading cells.
            if (this.gridView_Sintetico.FocusedRowHandle < 0) {
                uscFaturamento_Observacoes.Obs_Destinatario = string.Empty;
                uscFaturamento_Observacoes.Obs_Documento = string.Empty;
                uscFaturamento_Observacoes.Obs_Internas = string.Empty;
                return;
            }
            // Values come from the hidden note columns by field name. A database null arrives as
            // DBNull, and DBNull.ToString() gives an empty string.
            string observacao_dest = this.gridView_Sintetico.GetFocusedRowCellValue("Observacoes_Destinatario").ToString();
            string observacao_doc = this.gridView_Sintetico.GetFocusedRowCellValue("Observacoes_Doc").ToString();
            string observacao_int = this.gridView_Sintetico.GetFocusedRowCellValue("Observacoes_Internas").ToString();

            uscFaturamento_Observacoes.Obs_Destinatario = observacao_dest;
            uscFaturamento_Observacoes.Obs_Documento = observacao_doc;
            uscFaturamento_Observacoes.Obs_Internas = observacao_int;
        }

        /// <summary>
        /// Components are set up only on the first call, and later calls change nothing.
        /// </summary>
        public void Carregar() {
            // Inicializando componentes:
            if (!myCarregado) {
                // Sets the options panel, layouts and grid appearance that later loads depend on.
                this.Inicializar_Componentes();
            }

            // Carregado:
            myCarregado = true;
        }

        /// <summary>
        /// Passes no preselected ID, so the private overload falls back to the row focused before
        /// the reload.
        /// </summary>
        public async Task Atualizar_Grid() {
            await this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// The focused solbp_id is captured before the DataSource is replaced, because the new
        /// table resets focus. After binding, the first row with the same solbp_id, compared
        /// ignoring case, gets focus again.
        /// </summary>
        private async Task Atualizar_Grid(string sID_Item_Selecionado) {
            // Refuses to start a second load while one is running.
            if (this.CALTARIX_Trabalhando) {
                // A second call made while a load runs is dropped, not queued.
                return;
            }

            // Objetos:
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Faturamento_Solicitacoes_Atualizar_Grid");

            // Variáveis:
            CALTARIX_Trabalhando = true;

            // The finally below clears the busy flag on both the success path and the exception
            // path.
            try {
                // Carregando stored procedure:
                Exception objErroNegocio = await Task.Run(() => {
                    // The database call runs on the thread pool so the UI stays responsive. After
                    // the await, WinForms resumes on the UI thread, where binding the grid is
                    // allowed.
                    return this.Carregar_Stored_Procedure(objSP);
                });

                // Verificando:
                if (objErroNegocio == null) {
                    // The focused key is read only when the caller gave none and a data row is
                    // focused. A negative handle skips this step.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && this.gridView_Sintetico.FocusedRowHandle >= 0) {
                        try {
                            // If reading the cell fails, the ID falls back to empty, so no row is
                            // refocused after the reload.
                            sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("solbp_id").ToString();
                        }
                        catch {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    // Alimentando datasource:
                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    // Selecionar item anterior:
                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado)) {
                        // Scans the rows in view order up to RowCount and stops at the first
                        // match. For example, a saved key of "ab12" matches a row holding "AB12"
                        // because both sides are upper-cased.
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++) {
                            if (this.gridView_Sintetico.GetRowCellValue(i, "solbp_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper()) {
                                // Setting focus raises FocusedRowChanged, which refreshes the
                                // ribbon and the notes panel.
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else {
                    // An error returned by Carregar_Stored_Procedure goes to the same error
                    // handler as a thrown exception, and the old DataSource stays bound.
                    Util.Erros.Processar_Erro(objErroNegocio);
                }

                // Gerenciando:
                this.Gerenciar_Ribbon();
            }
            catch (Exception objException) {
                // Catches failures while binding or refocusing, for example a missing table in the
                // returned DataSet.
                Util.Erros.Processar_Erro(objException);
            }
            finally {
                // Variáveis:
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Never throws: returns null on success or the caught exception. The connection is closed
        /// only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP) {
            // Objetos:
            ConexaoSqlClient objConexao = null;

            // Any exception, including one from the constructor, is turned into the return value,
            // so the await in Atualizar_Grid never sees it thrown.
            try {
                // Objetos:
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Retornando:
                objConexao.Carregar_Stored_Procedure(objSP);

                // Retornando:
                return null;
            }
            catch (Exception objException) {
                // Retornando:
                return objException;
            }
            finally {
                // objConexao is still null when the constructor failed, which is why this null
                // check comes first.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Does nothing until Criar_Ribbon has set the ribbon. Cancel and request details need
        /// exactly one selected row. Invoicing needs at least one selected row and a released cash
        /// register. Order details and the information centre need exactly one selected row and
        /// read selo_id from the focused row. Any failure here is swallowed and leaves the buttons
        /// as they were.
        /// </summary>
        private void Gerenciar_Ribbon() {
            // Verificando:
            if (this.myRibbonControl == null) {
                // Criar_Ribbon has not run yet, so there are no buttons to look up.
                return;
            }

            // Tratando erros:
            try {
                // Variáveis:
                List<string> itensSelecionados = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("solbp_id", false);

                // Controles:
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = itensSelecionados.Count == 1;
                // Cancel and request details act on a single request. For example, two checked
                // rows disable both buttons.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = itensSelecionados.Count == 1;

                // For example, three selected rows with a released register enable invoicing. The
                // same three rows with a blocked register disable it.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Faturar", false).Enabled = this._Caixa_Liberado() && itensSelecionados.Count >= 1;

                // -1 marks "no single order" and disables the two order buttons below.
                int pedidoSelecionado = -1;
                if (itensSelecionados.Count == 1) {
                    pedidoSelecionado = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("selo_id"));
                }
                // A selo_id cell that itself holds -1 also leaves both order buttons disabled.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_PV", false).Enabled = pedidoSelecionado != -1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info", false).Enabled = pedidoSelecionado != -1;
            }
            catch {

            }
        }

        /// <summary>
        /// Called when the cash-register state changes so the invoice button follows it.
        /// </summary>
        internal void Atualizar_Botoes_Caixa() {
            // Re-evaluates all buttons, not only Faturar, because Gerenciar_Ribbon recomputes them
            // together.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// The label is hidden when the cash register has no control. The critical colour applies
        /// only while the register is not released. Otherwise the skin's own colour is used.
        /// </summary>
        internal void Exibir_Situacao_Caixa(BriveVan.Negocios.Faturamento.Caixa.Controle_Caixa.Situacao_Caixa objSituacao) {
            // Hidden when the register has no control, so no title is shown.
            this.labelControl_Caixa.Visible = objSituacao.Possui_Controle;
            if (!objSituacao.Possui_Controle) {
                return;
            }

            this.labelControl_Caixa.Text = objSituacao.Titulo;
            // Color.Empty together with UseForeColor false lets the skin colour apply again once
            // the register is released.
            this.labelControl_Caixa.Appearance.ForeColor = objSituacao.Liberado ? Color.Empty : DXSkinColors.ForeColors.Critical;
            this.labelControl_Caixa.Appearance.Options.UseForeColor = !objSituacao.Liberado;
        }

        /// <summary>
        /// With no owning billing form there is no cash control, so invoicing is treated as
        /// allowed.
        /// </summary>
        private bool _Caixa_Liberado() {
            // For example, an owner of another form type returns true, so the invoice button
            // depends only on the selection.
            frmManutencao_Faturamento objForm = this.myOwner as frmManutencao_Faturamento;
            return objForm == null || objForm.Caixa_Liberado;
        }

        /// <summary>
        /// Stores the ribbon and creates the buttons that Gerenciar_Ribbon looks up by name. Until
        /// this runs, Gerenciar_Ribbon enables or disables nothing.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Obtendo:
            myRibbonControl = objRibbonPage.Ribbon;

            // Criando controles:
            (this.myOwner as frmManutencao_Faturamento)?.Criar_Grupo_Caixa(objRibbonPage, this.svgImageCollection);
            // The button names given here are the names that Gerenciar_Ribbon passes to
            // CALTARIX_FindBarButtonItemByName. Renaming one on either side stops its enabling.
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            // Image keys must match the names added to svgImageCollection in InitializeComponent.
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Cancelar Liberação", "barButtonItem_Cancelar", this.svgImageCollection["undo"]).ItemClick += this.ObjBotao_Cancelar_Liberacao_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Faturar Solicitação", "barButtonItem_Faturar", this.svgImageCollection["weather_lightning"]).ItemClick += this.ObjBotao_Faturar_ItemClick;

            RibbonPageGroup ribbonPageGroup_Informacoes = objRibbonPage.CALTARIX_Criar_Grupo("Informações", "ribbonPageGroup_Informacoes");
            ribbonPageGroup_Informacoes.Tag = "##";
            // The request details button keeps whatever name CALTARIX_Criar_Botao_Detalhes gives
            // it.
            BarButtonItem objBotao_Detalhes = ribbonPageGroup_Informacoes.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.Caption = "Detalhar Solicitação";
            objBotao_Detalhes.ItemClick += this.ObjBotao_Detalhes_ItemClick;
            BarButtonItem objBotao_Detalhes_PV = ribbonPageGroup_Informacoes.CALTARIX_Criar_Botao_Detalhes();
            // The second details button gets its own name so Gerenciar_Ribbon can enable it apart
            // from the request details button.
            objBotao_Detalhes_PV.Name = "barButtonItem_Detalhes_PV";
            objBotao_Detalhes_PV.Caption = "Detalhar Pedido";
            objBotao_Detalhes_PV.ItemClick += this.ObjBotao_Detalhes_PV_ItemClick;
            ribbonPageGroup_Informacoes.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info", this.svgImageCollection["security_visibility"]).ItemClick += this.ObjBotao_Info_PV_ItemClick;

            RibbonPageGroup ribbonPageGroup_Emissao = objRibbonPage.CALTARIX_Criar_Grupo("Emissão", "ribbonPageGroup_Emissao");
            ribbonPageGroup_Emissao.Tag = "##";
            (this.myOwner as frmManutencao_Faturamento)?.Criar_Itens_Tipo_Emissao(ribbonPageGroup_Emissao);
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the form that hosts this control, found through ParentForm, which is not
            // necessarily myOwner.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => {
                this.ParentForm.Close();
            };

            // Verificando:
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Opens the sales order screen for the focused row's selo_id, with the busy indicator
        /// shown while the screen loads.
        /// </summary>
        private void ObjBotao_Detalhes_PV_ItemClick(object sender, ItemClickEventArgs e) {
            if (gridView_Sintetico.FocusedRowHandle < 0) {
                return;
            }

            // Every exit after this point calls Descansar, so the indicator never stays on.
            Util.Trabalho.Iniciar();

            // A selo_id of -1 means the request has no order, and the method returns after ending
            // the busy state.
            int iID_Limpo = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("selo_id"));
            if (iID_Limpo == -1) {
                Util.Trabalho.Descansar();
                return;
            }

            // Variáveis:
            Exception objError = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(myOwner, iID_Limpo, false, out _);
            // The busy state ends before any error message, so the message is not shown under the
            // indicator.
            Util.Trabalho.Descansar();
            if (objError != null) {
                Util.Erros.Processar_Erro(objError);
            }
        }

        /// <summary>
        /// Invoices the selected requests. The steps run in this order: empty selection, cash
        /// register, client check, grouping choice, and only then the invoicing calls. Each step
        /// returns without invoicing when it fails or the user declines.
        /// </summary>
        private void ObjBotao_Faturar_ItemClick(object sender, ItemClickEventArgs e) {
            // Request keys drive validation, counting and invoicing. The order keys read next feed
            // only the grouped check.
            var selecionados = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("solbp_id", false);
            var selecionados_fiou = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_id", false);
            List<int> selo_ids = new List<int>();

            // Order IDs of the selected rows are used only by the grouped-invoicing validation
            // below.
            foreach (var item in selecionados_fiou) {
                // Convert.ToInt32 parses each key string, for example "57" becomes 57.
                selo_ids.Add(Convert.ToInt32(item));
            }

            // Guards the click when the button was enabled but the selection was emptied
            // meanwhile.
            if (selecionados.Count == 0) {
                return;
            }

            var objFrm = this.myOwner as frmManutencao_Faturamento;
            // The cash register is checked again at click time because its state can change after
            // the ribbon was last enabled. The ribbon is refreshed so the button follows the new
            // state. Without an owning billing form no cash check is made.
            if (objFrm != null && !objFrm.Validar_Caixa_Liberado()) {
                this.Gerenciar_Ribbon();
                return;
            }

            // Both the client check and the invoicing calls take integer request IDs.
            var selecionados_int = selecionados.Select(x => Convert.ToInt32(x)).ToList();
            // The origin string has the form Namespace.Class.Method(), built by reflection, so the
            // validation can name where it was called from.
            var s = UtilFaturamento.Validar_Cliente_Faturamento(null, selecionados_int, $"{this.GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()");
            if (!s) {
                return;
            }

            // Agrupar?
            bool bAgrupar = false;
            // With more than one request the user picks grouped or one-by-one invoicing, and
            // closing the dialog without OK cancels. A single request only needs a yes/no
            // confirmation.
            if (selecionados.Count > 1) {
                // The dialog receives the request count, for example 4, so it can show how many
                // will be invoiced.
                var objModo = new frmModo_Faturamento(true, selecionados.Count);
                var objResult = objModo.ShowDialog();
                if (objResult != DialogResult.OK) {
                    return;
                }
                // Any mode other than Agrupar leaves bAgrupar false, which leads to one-by-one
                // invoicing below.
                bAgrupar = objModo.Modo == frmModo_Faturamento.eModo.Agrupar;
            }
            else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o faturamento?") == DialogResult.No) {
                return;
            }

            // Collects each generated invoice ID. The event at the end reports this list.
            Faturar_EventArgs objRetorno = new Faturar_EventArgs(); 
            // Same form of origin string as the one given to the client check, passed to every
            // Faturar call.
            string origem = $"{this.GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()";

            // Fazendo:
            if (bAgrupar) {
                // Built with the current session ID and connection string, only for the grouped
                // validation.
                Negocios.Vendas.Pedidos.Funcoes funcoesNegocio_PedidoVenda = new Negocios.Vendas.Pedidos.Funcoes(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                // Works on order IDs, not request IDs. restricoes lists the approvals the grouping
                // needs.
                var ex = funcoesNegocio_PedidoVenda.Validar_Faturamento_Agrupado(selo_ids, out var restricoes);
                if (ex != null) {
                    // The busy state ends before the error is shown. Returning here leaves nothing
                    // invoiced.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }
                // Grouped invoicing may need approval, and when Validar returns false nothing is
                // invoiced. The busy state is ended first so the approval dialog is not covered.
                if (restricoes.Count > 0) {
                    // The origin for the approval check is built the same way as the invoicing
                    // origin.
                    var origemRestricao = $"{this.GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()";
                    _Util.Seguranca.clsRestricoes objRestricoes = new _Util.Seguranca.clsRestricoes();
                    objRestricoes.Adicionar(restricoes);
                    Util.Trabalho.Descansar();

                    // A false result means the approval was not given, so the whole batch stops.
                    if (!objRestricoes.Validar(string.Empty, string.Empty, origemRestricao, "", null)) {
                        return;
                    }
                }
                // Busy again for the invoicing call, since it was ended before the approval
                // dialog.
                Util.Trabalho.Iniciar();

                // All selected requests go in one call and yield at most one generated ID. Without
                // an owning billing form the emission type falls back to 1.
                ex = UtilFaturamento.Faturar(this.myOwner, null, selecionados_int, (this.myOwner as frmManutencao_Faturamento)?.Tipo_Emissao ?? 1, origem, out string ID_Gerado);
                if (ex != null) {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                else if (!string.IsNullOrWhiteSpace(ID_Gerado)) {
                    // A grouped call adds at most one ID, for example "1203" parsed to 1203.
                    objRetorno.Fiou_ID_Gerado.Add(int.Parse(ID_Gerado));
                    Util.Trabalho.Descansar();

                    // The delivery-address check runs after the busy state ends, once per
                    // generated invoice.
                    UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(ID_Gerado));
                }
            }
            else {
                if (selecionados.Count > 1) {
                    // The progress display is sized to the request count, for example 3 steps for
                    // 3 requests.
                    Util.Trabalho.Progresso.Iniciar("Faturamento", $"Iniciando...", selecionados.Count, false);
                    int sequencia = 0;

                    // A failing request shows its error and the loop goes on with the next one, so
                    // a batch can end partly invoiced.
                    foreach (string sID_Faturar in selecionados) {
                        // The pre-increment makes steps 1-based. With three requests the updates
                        // read 1, 2 and 3.
                        Util.Trabalho.Progresso.Atualizar($"Faturando solicitação {sID_Faturar}.", ++sequencia);

                        // Each request is invoiced in its own call with a one-item list, so each
                        // success yields its own invoice ID.
                        var ex = UtilFaturamento.Faturar(this.myOwner, null, new List<int>() { Convert.ToInt32(sID_Faturar) }, (this.myOwner as frmManutencao_Faturamento)?.Tipo_Emissao ?? 1, origem, out string ID_Gerado);
                        if (ex != null) {
                            Util.Trabalho.Descansar();
                            Util.Erros.Processar_Erro(ex);
                        }
                        else if (!string.IsNullOrWhiteSpace(ID_Gerado)) {
                            objRetorno.Fiou_ID_Gerado.Add(int.Parse(ID_Gerado));
                            Util.Trabalho.Descansar();

                            UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(ID_Gerado));
                            // Descansar and the address check come between requests, so the
                            // progress display is started again after each success to keep showing
                            // progress for the later ones.
                            Util.Trabalho.Progresso.Iniciar("Faturamento", $"Faturando solicitação {sID_Faturar}.", selecionados.Count, false);
                        }
                    }
                }
                else {
                    // Single request: a plain busy state is shown with no progress bar.
                    Util.Trabalho.Iniciar();
                    
                    // selecionados[0] exists because the empty case returned earlier.
                    var ex = UtilFaturamento.Faturar(this.myOwner, null, new List<int>() { Convert.ToInt32(selecionados[0]) }, (this.myOwner as frmManutencao_Faturamento)?.Tipo_Emissao ?? 1, origem, out string ID_Gerado);
                    if (ex != null) {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }
                    else if (!string.IsNullOrWhiteSpace(ID_Gerado)) {
                        objRetorno.Fiou_ID_Gerado.Add(int.Parse(ID_Gerado));
                        Util.Trabalho.Descansar();

                        UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(ID_Gerado));
                    }
                }
            }
            // Ends the busy state on every path that reaches here.
            Util.Trabalho.Descansar();

            // The event is raised only when at least one invoice was generated. After partial
            // failures it carries only the successful IDs.
            if (objRetorno != null && objRetorno.Fiou_ID_Gerado.Count > 0) {
                // Subscribers receive this control as the sender and the list of generated IDs.
                this.CALTARIX_Solicitacao_Faturado?.Invoke(this, objRetorno);
            }
        }

        /// <summary>
        /// The busy state ends before the modal dialog opens so the indicator does not stay on
        /// while the dialog is shown.
        /// </summary>
        private void ObjBotao_Info_PV_ItemClick(object sender, ItemClickEventArgs e) {
            // With no data row focused there is no order to show.
            if (gridView_Sintetico.FocusedRowHandle < 0) {
                return;
            }

            Util.Trabalho.Iniciar();

            // Only the ID is set on the order object before the info form loads it.
            int iID_PV = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("selo_id"));
            clsPedido_Venda objPV = new clsPedido_Venda(null) { ID = iID_PV };

            // Exibindo:
            frmInfo_PV objfrmInfo_PV = new frmInfo_PV();
            // Loading happens while busy. The form is shown only after the indicator stops.
            objfrmInfo_PV.Carregar(objPV);
            Util.Trabalho.Descansar();

            objfrmInfo_PV.ShowDialog();
        }

        /// <summary>
        /// Moves the focused request back to Pendente after a confirmation and a justification.
        /// Cancelling either dialog stops before anything changes. The grid is reloaded afterwards
        /// and the connection closed in finally.
        /// </summary>
        private async void ObjBotao_Cancelar_Liberacao_ItemClick(object sender, ItemClickEventArgs e) {
            // Verificando:
            if (gridView_Sintetico.FocusedRowHandle < 0) {
                // A focused data row is needed because the request ID is read from it below.
                return;
            }

            // Carregar mensagem:
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento da solicitação?\n\nATENÇÃO, o cancelamento é irreversível.") == DialogResult.No) {
                // Both this confirmation and the justification must pass before any change is
                // made.
                return;
            }

            // Centralizando:
            CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();

            // Justificativa:
            string sJustificativa = string.Empty;
            // A false return means the user left the justification window, so nothing is changed.
            if (!objCALTARIXFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alteração de Posição para PENDENTE", Mensagens_Telas.Msg_Solicitacao_Faturamento_Alteracao_Posicao, true, ref sJustificativa)) {
                // The justification is passed by ref and holds the user's text when the window
                // returns true.
                return;
            }

            // Variáveis:
            string sID_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("solbp_id").ToString();

            // Objetos:
            CALTARIX.ConexaoSqlClient objConexao = null;
            // This try surrounds the status change and the reload, so an error in either is
            // reported without leaving the connection open.
            try {
                // Objetos:
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The request is addressed by its solbp_id string and uses the current session and
                // this connection.
                clsPedido_Venda_Solicitacao_Liberacao objLiberacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, objConexao) {
                    ID = sID_Selecionado
                };

                // Fazendo:
                objLiberacao.Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente, sJustificativa, BriveVan.Util.Logon.Usuario_Logado);

                // Atualizando grid:
                await this.Atualizar_Grid();
            }
            catch (Exception objException) {
                // If the status change throws, the grid reload above is skipped and only the error
                // is shown.
                Util.Erros.Processar_Erro(objException);
            }
            finally {
                // Fechando conexão:
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    // Same close rule as in Carregar_Stored_Procedure: close only when still open.
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Also called on double-click with null args, so only the focused row is used.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e) {
            // A double-click on a group row or on empty space lands here and returns.
            if (gridView_Sintetico.FocusedRowHandle < 0) {
                return;
            }

            Util.Trabalho.Iniciar();

            // The ID is passed to the dialog as a string, without conversion.
            string sID_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("solbp_id").ToString();

            // Exibindo:
            frmSolicitacao_Liberacao objfrmSolicitacao_Liberacao = new frmSolicitacao_Liberacao();
            // The dialog reads its request ID from this property.
            objfrmSolicitacao_Liberacao.ID = sID_Selecionado;
            // The busy state ends before the modal dialog opens, as in the information centre
            // handler.
            Util.Trabalho.Descansar();

            // Modal, so the grid is blocked until the details window closes.
            objfrmSolicitacao_Liberacao.ShowDialog();
        }

        /// <summary>
        /// Also releases svgImageCollection through components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: columns 7 to 12 are left hidden but bound, so selo_id and the notes can
        /// be read by field name. The Total column sums into the footer.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Faturamento_Solicitacoes));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Caixa = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.uscFaturamento_Observacoes = new BriveVan.Faturamento.Manutencao_Faturamento.uscFaturamento_Observacoes();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Caixa);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // labelControl_Caixa
            // 
            this.labelControl_Caixa.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Caixa.Appearance.Options.UseFont = true;
            this.labelControl_Caixa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl_Caixa.Location = new System.Drawing.Point(7, 11);
            this.labelControl_Caixa.Name = "labelControl_Caixa";
            this.labelControl_Caixa.Size = new System.Drawing.Size(18, 13);
            this.labelControl_Caixa.TabIndex = 6;
            this.labelControl_Caixa.Text = "##";
            this.labelControl_Caixa.Visible = false;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(429, 2);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(111, 32);
            this.simpleButton_Atualizar_Grid.TabIndex = 1;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 372);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Solicitação";
            this.gridColumn1.FieldName = "solbp_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Pedido";
            this.gridColumn2.FieldName = "Pedido";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Série";
            this.gridColumn3.FieldName = "Série";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cliente";
            this.gridColumn4.FieldName = "Cliente";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 434;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UF";
            this.gridColumn5.FieldName = "UF";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 60;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Selo Pkey";
            this.gridColumn7.FieldName = "selo_pkey";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Selo ID";
            this.gridColumn8.FieldName = "selo_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Solbp ID";
            this.gridColumn9.FieldName = "solbp_id";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Obs Destinatário";
            this.gridColumn10.FieldName = "Observacoes_Destinatario";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Obs Documento";
            this.gridColumn11.FieldName = "Observacoes_Doc";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Obs Internas";
            this.gridColumn12.FieldName = "Observacoes_Internas";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("undo", "image://svgimages/history/undo.svg");
            this.svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("security_lock", "image://svgimages/icon builder/security_lock.svg");
            this.svgImageCollection.Add("security_unlock", "image://svgimages/icon builder/security_unlock.svg");
            this.svgImageCollection.Add("suprimento", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.suprimento"))));
            this.svgImageCollection.Add("sangria", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.sangria"))));
            this.svgImageCollection.Add("electronics_desktopwindows", "image://svgimages/icon builder/electronics_desktopwindows.svg");
            // 
            // uscFaturamento_Observacoes
            // 
            this.uscFaturamento_Observacoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscFaturamento_Observacoes.Location = new System.Drawing.Point(0, 408);
            this.uscFaturamento_Observacoes.Name = "uscFaturamento_Observacoes";
            this.uscFaturamento_Observacoes.Obs_Destinatario = "";
            this.uscFaturamento_Observacoes.Obs_Documento = "";
            this.uscFaturamento_Observacoes.Obs_Internas = "";
            this.uscFaturamento_Observacoes.Size = new System.Drawing.Size(909, 80);
            this.uscFaturamento_Observacoes.TabIndex = 26;
            // 
            // uscManutencao_Faturamento_Solicitacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.uscFaturamento_Observacoes);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Faturamento_Solicitacoes";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
