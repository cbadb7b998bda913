/*
 * Loads inventory counts from a stored procedure into a DevExpress grid, filters them by a status
 * code through four grouped check buttons, and keeps a set of ribbon buttons in step with the
 * focused count. The host calls Carregar to set up and fill the grid, and Criar_Ribbon to build
 * the ribbon. Ribbon state is only managed once myRibbonControl has been set. Grid events, filter
 * changes and every reload funnel into Gerenciar_Ribbon, which reads the focused row's stop date,
 * update date and lot flag. The close, process and new-count actions reload the grid afterwards,
 * and the reload restores focus to the same count, so the ribbon reflects what those actions
 * wrote.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes;
using BriveVan.Negocios.Estoque.Inventario;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Lists inventory counts, filters them by status and drives the ribbon actions for the focused
    /// count.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Contagem_Sintetico : UserControl
    {
        /// <summary>
        /// Fixed key passed, together with the logged-on user, to load saved grid layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "D2C8D844-DC4C-440C-88CA-5570D1DEB65B";
        /// <summary>
        /// Null until Criar_Ribbon runs. Gerenciar_Ribbon checks it first and does nothing while it
        /// is null.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// False until the first Carregar finishes, then stays true for the life of the control.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// Designer container that owns svgImageCollection. Dispose releases it.
        /// </summary>
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private CheckButton checkButton_Concluido;
        private CheckButton checkButton_Aberto;
        private CheckButton checkButton_Todos;
        private CheckButton checkButton_Processado;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        /// <summary>
        /// Its "barcodeshowtext" entry supplies the image for the "Lançar Contagem" ribbon button
        /// created in Criar_Ribbon.
        /// </summary>
        private SvgImageCollection svgImageCollection;

        #region " Construtores "

        /// <summary>
        /// The handlers are attached after InitializeComponent, so the designer's initial Checked
        /// state on checkButton_Aberto raises no filter change here.
        /// </summary>
        public uscManutencao_Contagem_Sintetico()
        {
            //Método necessário para suporte ao Designer. Não modifique
            //o conteúdo desse método com o editor de código.
            InitializeComponent();

            // Grid Events...
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // The ribbon buttons depend on the focused row and the selection, and a filter change
            // can move the focus, so all three events refresh the ribbon.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            // All four buttons share GroupIndex 0, so checking one unchecks another. The handler
            // can fire twice per click, and each call reads the current Checked state.
            checkButton_Todos.CheckedChanged += CheckButton_CheckedChanged;
            // The same handler serves all four buttons, because it ignores the sender and reads
            // every button's state.
            checkButton_Aberto.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Concluido.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Processado.CheckedChanged += CheckButton_CheckedChanged;
        }

        #endregion

        #region " Inicializar Componentes "

        /// <summary>
        /// Runs once, from the first Carregar. It binds the options bar to the grid, applies view
        /// settings, applies the starting status filter and refreshes the ribbon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar acts on this view. The buttons enabled below are columns, expand,
            // collapse, export and print. Mark, unmark, edit and process stay hidden.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Layouts are looked up by the parsed constant together with the logged-on user, so
            // each user gets their own saved layouts for this grid.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // The view is read-only, with an auto-filter row, a search panel and a footer. The
            // footer shows the record count summary the designer defines on inve_desc.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // The designer sets checkButton_Aberto.Checked before these handlers are attached, so
            // the initial filter has to be applied by hand here.
            CheckButton_CheckedChanged(null, null);
            // If Criar_Ribbon has not yet run, this call returns at once and the ribbon is updated
            // by a later grid event or reload.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Buttons are tested in a fixed order, and the first checked one decides the filter on the
        /// hidden column S. If none is checked, the filter is cleared.
        /// </summary>
        private void CheckButton_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with Aberto checked, clicking Concluido fires the handler twice. If Aberto
            // unchecks first, that call finds nothing checked and clears the filter, and the next
            // call sets "[S] = 'C'". If Concluido checks first, that call still sees Aberto and
            // keeps "[S] = 'A'", and the next call sets 'C'. Either way the last call sets the
            // right filter. Each change also raises ColumnFilterChanged and so refreshes the
            // ribbon.
            if (checkButton_Todos.Checked)
            {
                // An empty filter string removes the status filter, so every loaded row is shown.
                gridView_Sintetico.ActiveFilterString = string.Empty;
            }
            else if (checkButton_Aberto.Checked)
            {
                gridView_Sintetico.ActiveFilterString = "[S] = 'A'";
            }
            else if (checkButton_Concluido.Checked)
            {
                gridView_Sintetico.ActiveFilterString = "[S] = 'C'";
            }
            else if (checkButton_Processado.Checked)
            {
                gridView_Sintetico.ActiveFilterString = "[S] = 'P'";
            }
            else
            {
                gridView_Sintetico.ActiveFilterString = string.Empty;
            }
        }

        #endregion

        #region " Métodos Públicos "

        /// <summary>
        /// Public entry point for the host. It can be called more than once, for example to
        /// refresh. Calling it before Criar_Ribbon still loads data, but the ribbon update is
        /// skipped.
        /// </summary>
        public void Carregar()
        {
            // Grid options and saved layouts are set up only on the first call. Later calls only
            // reload the data.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Passing no key means the reload tries to keep whatever row was focused before.
            Atualizar_Grid();
            // The flag is set after the first load, so Inicializar_Componentes runs once per
            // control.
            myCarregado = true;
        }

        #endregion

        #region " Métodos Privados "

        /// <summary>
        /// Reloads while keeping the current focus, because the empty key makes the overload read
        /// the focused row's inve_pkey.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid from the stored procedure and keeps the focus on the given key, or on
        /// the previously focused row.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Starts a busy indicator on the grid, which the last line of this method ends.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // Opens a connection with the logged-on user's connection string and runs the
            // procedure with no parameters. The rows come back in p.Retorno_DataSet.
            var cDataBase = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var p = new CALTARIX.Stored_Procedure("sp_uscManutencao_Contagem_Sintetico_Atualizar_Grid");
            cDataBase.Carregar_Stored_Procedure(p);

            // The focused key is captured before DataSource is replaced, because rebinding loses
            // the current focus. A key passed in by the caller wins over the focused row.
            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sID_Item_Selecionado))
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // If the cell is null, ToString throws and the catch leaves the key empty, so
                    // no focus is restored.
                    try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString(); }
                    catch { sID_Item_Selecionado = string.Empty; }
                }

            // This expects the procedure to return at least one result set.
            gridControl_Sintetico.DataSource = p.Retorno_DataSet.Tables[0];

            // A linear scan over the rows the view currently shows, compared case-insensitively,
            // where the first match wins. Example: a saved key "ab12" matches a row holding
            // "AB12". RowCount counts only rows that pass the active filter, so a count that the
            // status filter now hides is not refocused.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    if (gridView_Sintetico.GetRowCellValue(i, "inve_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
            }

            // The data is already bound to the grid by now, so the connection can be closed here.
            cDataBase.Fechar();
            // Runs after the focus is restored, so the ribbon reflects the reselected row.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        #region " Gerenciar Ribbon "

        /// <summary>
        /// Enables, disables or hides the named ribbon buttons from the focused row and the
        /// selection. It is called from grid events, after every reload and after filter setup.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Grid events can fire before Criar_Ribbon has set the ribbon, so there is nothing to
            // update yet.
            if (myRibbonControl == null) return;

            // Any exception here is swallowed, so a failure part-way through leaves the remaining
            // buttons as they were.
            try
            {
                // Collects the inve_pkey values of the selected rows. Only its Count is used
                // below.
                var myListaSelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("inve_pkey");

                // Buttons are enabled only when a row is focused and exactly one key is selected.
                // Any other case, including an empty grid, disables them all.
                if (gridView_Sintetico.FocusedRowHandle >= 0 && myListaSelecionados.Count == 1)
                {
                    // A database null turns into an empty string through ToString, which the
                    // checks below treat as "no stop date", meaning the count is open.
                    var sStop_Date = gridView_Sintetico.GetFocusedRowCellValue("inve_stop_date").ToString();

                    // Lot inventories hide the "Lançar Contagem" button entirely instead of only
                    // disabling it.
                    if (Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("inve_inventario_lote")))
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao").Visibility = BarItemVisibility.Never;
                    else
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao").Visibility = BarItemVisibility.Always;

                    // Read the same way as the stop date. An empty value means the count has not
                    // been processed yet.
                    var sConferencia_Data_Hora = gridView_Sintetico.GetFocusedRowCellValue("inve_update_date").ToString();

                    // An empty stop date means the count is still open. Only then can it be closed
                    // or have quantities entered.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar", false).Enabled = CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sStop_Date);
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Enabled = CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sStop_Date);
                    // The enclosing condition already requires Count == 1, so Detalhes is always
                    // enabled in this branch.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = myListaSelecionados.Count == 1;
                    // Processing needs a stop date and an empty update date. For example, stop
                    // date set with update date empty enables it; both set disables it.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Processar_Contagem").Enabled = !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sStop_Date) && CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sConferencia_Data_Hora);
                }
                else
                {
                    // The "Lançar Contagem" visibility is left as the last focused row set it.
                    // Only Enabled is reset here.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contagem_01_Padrao", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Processar_Contagem").Enabled = false;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Builds four ribbon groups and wires their buttons to this control's handlers. It does
        /// not call Gerenciar_Ribbon itself, so the buttons keep their created state until the next
        /// grid event or reload.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored so Gerenciar_Ribbon can find the buttons created below by name.
            myRibbonControl = objRibbonPage.Ribbon;

            // The "Novo" button needs no focused row and is never touched by Gerenciar_Ribbon.
            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;

            // The variable named ribbonPageGroup_Movimento holds the group captioned "Contagem".
            var ribbonPageGroup_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Contagem", "ribbonPageGroup_Contagem");
            ribbonPageGroup_Movimento.Tag = "##";
            ribbonPageGroup_Movimento.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            // The name "barButtonItem_Contagem_01_Padrao" must match the lookups in
            // Gerenciar_Ribbon, or those lookups will not find this button.
            ribbonPageGroup_Movimento.CALTARIX_Criar_Botao("Lançar Contagem", "barButtonItem_Contagem_01_Padrao", svgImageCollection["barcodeshowtext"])
                                                    .ItemClick += ObjBotao_Contagem_01_Padrao_ItemClick;

            // The variable named ribbonPageGroup_Conferencias holds the group captioned
            // "Movimento", which contains the close and process buttons.
            var ribbonPageGroup_Conferencias = objRibbonPage.CALTARIX_Criar_Grupo("Movimento", "ribbonPageGroup_Movimento");
            ribbonPageGroup_Conferencias.Tag = "##";
            // The close button reuses the "Contagem Concluída" filter button's image.
            ribbonPageGroup_Conferencias.CALTARIX_Criar_Botao("Encerrar Contagem", "barButtonItem_Encerrar", checkButton_Concluido.ImageOptions.SvgImage)
                                                        .ItemClick += ObjBotao_Encerrar_ItemClick;
            ribbonPageGroup_Conferencias.CALTARIX_Criar_Botao("Processar Contagem", "barButtonItem_Processar_Contagem", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar)
                                                        .ItemClick += ObjBotao_Processar_ItemClick;

            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes whichever form hosts this control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => ParentForm.Close();
        }

        /// <summary>
        /// Opens the count-entry form for the focused count as a modal dialog. The grid is not
        /// reloaded when that dialog closes.
        /// </summary>
        private void ObjBotao_Contagem_01_Padrao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The wait indicator is ended before ShowDialog, so it is not shown while the modal
            // form is open.
            Util.Trabalho.Iniciar();

            // The inve_pkey is the only value passed on. The form receives an inventory object
            // carrying just that key.
            var sInve_Pkey = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            frmContagem_Lancamento f = new frmContagem_Lancamento(1);
            f.Carregar(new clsInventario(null)
            {
                Pkey = sInve_Pkey
            });

            Util.Trabalho.Descansar();

            f?.ShowDialog();
        }

        /// <summary>
        /// Closes the focused count. The order is the lot serial-number check, then confirmation,
        /// then the permission check, then the close and a reload.
        /// </summary>
        private void ObjBotao_Encerrar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The serial-number check applies only to lot inventories. It runs before the
            // confirmation question, so the user is not asked to confirm a close that would be
            // refused.
            if (Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("inve_inventario_lote")))
                if (Series_Exigem_Decisao(gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString()))
                    return;

            // The order is confirmation, then permission check, then close. A "No" answer or a
            // failed permission check returns before any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma conclusão do processo de contagem?") == DialogResult.No)
                return;

            var rest = new clsRestricoes();
            // Requires the generic access permission identified by this key before the close can
            // run.
            rest.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_INV_CONT_ENCERRAR");

            // When Validar returns false nothing is changed and the grid is not reloaded.
            if (!rest.Validar("", "",
                              $@"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", "", null))
                return;

            // The key is read again after the dialogs, from the row that is focused at this point.
            var sInve_Pkey = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            CALTARIX.ConexaoSqlClient cDataBase = null;
            try
            {
                cDataBase = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var oInventario = new clsInventario(Util.Sessao.Sessao_Atual, cDataBase)
                {
                    Pkey = sInve_Pkey
                };
                // Runs on the connection opened above, with the current session.
                oInventario.Encerrar_Inventario();

                // The reload keeps the same row focused and re-runs Gerenciar_Ribbon, so the stop
                // date written by the close now disables Encerrar and Lançar Contagem.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was created and is open. If the constructor
                // throws, cDataBase stays null.
                if (cDataBase is { Estado_Conexao: ConnectionState.Open })
                {
                    cDataBase.Fechar();
                }
            }
        }

        /// <summary>
        /// Returns true when closing must be blocked: when serial numbers still need a decision, or
        /// when the count query itself failed. A failed query therefore never lets the close go
        /// ahead.
        /// </summary>
        private bool Series_Exigem_Decisao(string sInve_Pkey)
        {
            Util.Trabalho.Iniciar();

            int iPendentes = 0;
            CALTARIX.ConexaoSqlClient cDataBase = null;
            try
            {
                cDataBase = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var oSerieNeg = new Inventario_Serie(Util.Sessao.Sessao_Atual, cDataBase);
                // Counts, for this inventory, the serial numbers that still need a decision.
                iPendentes = oSerieNeg.Contar_Exigem_Decisao(sInve_Pkey);
            }
            catch (Exception ex)
            {
                // The wait indicator is ended here because the early return skips the call after
                // the finally block.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return true;
            }
            finally
            {
                // Runs on both the success path and the failure path, before the early return
                // takes effect.
                if (cDataBase is { Estado_Conexao: ConnectionState.Open })
                {
                    cDataBase.Fechar();
                }
            }

            Util.Trabalho.Descansar();

            // Zero pending serial numbers lets the close proceed with no message.
            if (iPendentes == 0) return false;

            // {0:N0} formats the count with the current culture's thousands separator, so 1234 can
            // show as "1.234" or "1,234".
            Util.Mensagem.Exibir_Aviso(
                string.Format("A contagem não pode ser encerrada: {0:N0} número(s) de série contado(s) não estavam neste almoxarifado na data do inventário e ainda não tiveram decisão.", iPendentes) +
                Environment.NewLine + Environment.NewLine +
                "Abra Detalhes, aba Diferenças, clique em Atualizar Grid e, para cada um, use Remover da Contagem (a peça não está aqui) ou Manter com Justificativa (a peça está aqui).");
            return true;
        }

        /// <summary>
        /// Opens the processing form for the focused count as a modal dialog, then reloads the
        /// grid.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar();

            var sInve_Pkey = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            var f = new frmInventario_Processamento();

            f.Carregar(new clsInventario(null)
            {
                Pkey = sInve_Pkey
            });

            Util.Trabalho.Descansar();

            f.ShowDialog();

            // The grid is reloaded whatever the dialog result, so a processed count shows its
            // update date and Processar becomes disabled.
            Atualizar_Grid();
        }

        /// <summary>
        /// Also runs on a grid double-click, which passes null for both arguments. The arguments
        /// are not read.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar();

            var sInve_Pkey = gridView_Sintetico.GetFocusedRowCellValue("inve_pkey").ToString();

            // Non-lot counts open as a non-modal MDI child. Lot counts open the serial-number form
            // as a modal dialog.
            if (!Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("inve_inventario_lote")))
            {
                var f = new frmContagem_Detalhe();

                f.Carregar(new clsInventario(null)
                {
                    Pkey = sInve_Pkey
                });

                Util.Trabalho.Descansar();

                // Show returns at once, so the grid is not reloaded after the detail form closes.
                f.MdiParent = Util.FormularioMDI;
                f.Show();
            }
            else
            {
                var f = new frmContagem_Num_Serie();

                f.Carregar(new clsInventario(null)
                {
                    Pkey = sInve_Pkey
                });

                Util.Trabalho.Descansar();

                // ShowDialog blocks until the form closes, but this path does not reload the grid
                // either.
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the new-count form. It needs no focused row.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new frmContagem_Novo();
            // The grid is reloaded only when the new-count form returns OK.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The reload keeps focus on the previously focused count, not on the one just
                // created.
                Atualizar_Grid();
            }
        }

        #endregion

        #endregion

        #region " Designer "

        /// <summary>
        /// Disposes the designer container, and with it svgImageCollection, before the base control
        /// is disposed.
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
        /// Designer layout. The columns S, inve_pkey and inve_inventario_lote are added but never
        /// made visible, yet the code reads all three by field name, so renaming a field breaks the
        /// filter, the focus restore and the ribbon logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscManutencao_Contagem_Sintetico));
            this.panelControl_Opcoes_Grid = new PanelControl();
            this.checkButton_Processado = new CheckButton();
            this.checkButton_Concluido = new CheckButton();
            this.checkButton_Aberto = new CheckButton();
            this.checkButton_Todos = new CheckButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Processado);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Concluido);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Aberto);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Todos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkButton_Processado
            // 
            this.checkButton_Processado.Dock = DockStyle.Left;
            this.checkButton_Processado.GroupIndex = 0;
            this.checkButton_Processado.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.checkButton_Processado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Processado.ImageOptions.SvgImage")));
            this.checkButton_Processado.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Processado.Location = new System.Drawing.Point(365, 2);
            this.checkButton_Processado.Name = "checkButton_Processado";
            this.checkButton_Processado.Size = new System.Drawing.Size(139, 32);
            this.checkButton_Processado.TabIndex = 4;
            this.checkButton_Processado.TabStop = false;
            this.checkButton_Processado.Text = "Já Processado";
            // 
            // checkButton_Concluido
            // 
            this.checkButton_Concluido.Dock = DockStyle.Left;
            this.checkButton_Concluido.GroupIndex = 0;
            this.checkButton_Concluido.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.checkButton_Concluido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Concluido.ImageOptions.SvgImage")));
            this.checkButton_Concluido.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Concluido.Location = new System.Drawing.Point(223, 2);
            this.checkButton_Concluido.Name = "checkButton_Concluido";
            this.checkButton_Concluido.Size = new System.Drawing.Size(142, 32);
            this.checkButton_Concluido.TabIndex = 3;
            this.checkButton_Concluido.TabStop = false;
            this.checkButton_Concluido.Text = "Contagem Concluída";
            // 
            // checkButton_Aberto
            // 
            this.checkButton_Aberto.Checked = true;
            this.checkButton_Aberto.Dock = DockStyle.Left;
            this.checkButton_Aberto.GroupIndex = 0;
            this.checkButton_Aberto.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.checkButton_Aberto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Aberto.ImageOptions.SvgImage")));
            this.checkButton_Aberto.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Aberto.Location = new System.Drawing.Point(113, 2);
            this.checkButton_Aberto.Name = "checkButton_Aberto";
            this.checkButton_Aberto.Size = new System.Drawing.Size(110, 32);
            this.checkButton_Aberto.TabIndex = 2;
            this.checkButton_Aberto.Text = "Em Aberto";
            // 
            // checkButton_Todos
            // 
            this.checkButton_Todos.Dock = DockStyle.Left;
            this.checkButton_Todos.GroupIndex = 0;
            this.checkButton_Todos.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.checkButton_Todos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Todos.ImageOptions.SvgImage")));
            this.checkButton_Todos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Todos.Location = new System.Drawing.Point(2, 2);
            this.checkButton_Todos.Name = "checkButton_Todos";
            this.checkButton_Todos.Size = new System.Drawing.Size(111, 32);
            this.checkButton_Todos.TabIndex = 1;
            this.checkButton_Todos.TabStop = false;
            this.checkButton_Todos.Text = "Exibir Todos";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn2,
            this.gridColumn8,
            this.gridColumn10});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Situação";
            this.gridColumn1.FieldName = "Situacao";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.Caption = "Início";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn4.FieldName = "inve_star_date";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn5.Caption = "Término";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn5.FieldName = "inve_stop_date";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn6.Caption = "Processado Em";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn6.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn6.FieldName = "inve_update_date";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Almoxarifado";
            this.gridColumn7.FieldName = "almx_desc";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 135;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "inve_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "inve_desc", "{0} registros...")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 389;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Criado Por";
            this.gridColumn9.FieldName = "cuse_alia";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "S";
            this.gridColumn2.FieldName = "S";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ID";
            this.gridColumn8.FieldName = "inve_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "inve_inventario_lote";
            this.gridColumn10.FieldName = "inve_inventario_lote";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("Dial1.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.Dial1.svg"))));
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            // 
            // uscManutencao_Contagem_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Contagem_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
