/*
 * Shows a filtered list of sales orders in a DevExpress grid and lets the user release, inspect or
 * look up the selected ones from ribbon buttons. The constructor only wires events. Carregar runs
 * the one-time setup, and Criar_Ribbon must be called to create the buttons that Gerenciar_Ribbon
 * enables or disables. Atualizar_Grid reads the filter controls on the UI thread, runs the stored
 * procedure on a pool thread, then rebinds the grid and restores focus. Shared state is the ribbon
 * reference, the loaded flag and the grid's progress panel, which serves as the busy flag.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;
using static BriveVan.Componentes.Extensoes.ExtRibbonPage;
using static BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Keeps this control out of the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]

    public class uscManutencao_Faturamento_Pedidos : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The busy state is kept by the grid's progress panel. Setting true shows it and setting
        /// false hides it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // No field backs this flag, so anything that shows the progress panel on this grid
            // also makes the control report itself as busy, and Atualizar_Grid will then skip its
            // refresh.
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value == true)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Raised after a release has been confirmed and the grid refreshed. It carries the
        /// released selo_id values.
        /// </summary>
        public event EventHandler<CALTARIX_PedidoLiberadoEventArgs> CALTARIX_Pedido_Liberado;
        /// <summary>
        /// Released ids reach subscribers through this type. Only ObjBotao_Liberar_ItemClick
        /// creates it.
        /// </summary>
        public class CALTARIX_PedidoLiberadoEventArgs : EventArgs
        {
            /// <summary>
            /// This holds the list object built in the release handler, not a copy, so a subscriber
            /// that changes it changes that same list.
            /// </summary>
            public List<int> Selo_ID_Liberado { get; set; }
        }

        /// <summary>
        /// Passed as the owner when the order detail screen is opened.
        /// </summary>
        System.Windows.Forms.Form myOwner;
        /// <summary>
        /// Inicializar_Componentes parses this with Guid.Parse outside its try block. A value that
        /// is not in GUID format would throw FormatException there.
        /// </summary>
        private const string myGrid_Layout_ID = "D9E46E72-0D08-4B75-BA67-A05C949A5E92";
        /// <summary>
        /// Only Criar_Ribbon sets this, so it stays null until the host builds the ribbon page.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Carregar sets this after Inicializar_Componentes returns. If setup throws, the flag
        /// stays false and the next Carregar call runs setup again.
        /// </summary>
        bool myCarregado;

        /// <summary>
        /// svgImageCollection is created with this container, so Dispose releases it through the
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Data;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

        #region Construtor

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls they hook are
        /// created there. Attaching them earlier would dereference null fields.
        /// </summary>
        public uscManutencao_Faturamento_Pedidos(System.Windows.Forms.Form owner)
        {
            myOwner = owner;

            InitializeComponent();

            // The lambda awaits the refresh, so the UI stays responsive. A second click while a
            // load is running is dropped by the busy check in Atualizar_Grid.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += async (s, e) => { await Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // The click is posted, not run inline, so the details action starts after the grid
                // has finished handling the double click. If the button is not found, nothing
                // happens.
                gridView_Sintetico.GridControl.BeginInvoke(new Action(() =>
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)?.PerformClick();
                }));
            };
            // All three events recompute the buttons, because the selected key set that
            // Gerenciar_Ribbon counts changes with focus, with selection and with the column
            // filter.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>
        /// Resets the period to the five days up to now, keeping the clock time. For example, at
        /// 14:00 on the 10th this gives 14:00 on the 5th to 14:00 on the 10th.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-5);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid. The flags below turn on the columns, expand,
            // collapse, export and print buttons and turn off mark, unmark, edit and process.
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
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Saved layouts are looked up by this fixed id and the logged-on user. A different id
            // would load a different layout set.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // This handler calls Atualizar_Grid without awaiting it, so the returned task is
            // discarded and the refresh runs in the background.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
            // The grid is read-only and shows selection checkboxes. Those checkboxes let several
            // rows be selected, which is what the release button works from.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });
            // The branch lookup uses its own short-lived connection. A failure is reported and
            // initialisation continues with the rest of the setup.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The "all" option is set before CALTARIX_Carregar so that it applies to the list
                // being loaded.
                caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                caltarixErro objCALTARIXErro = new caltarixErro();
                // The error is reported with this control as context. After that, setup continues
                // with the ribbon and the period defaults.
                objCALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Nothing is loaded here, so the grid stays empty until a refresh is requested.
            Gerenciar_Ribbon();
            // This runs last, so the fixed period set in the designer is always replaced by the
            // five-day window before the first load.
            Limpar_Filtros();
        }

        #endregion

        #region Consultar

        /// <summary>
        /// Initialisation runs only on the first call. Later calls do nothing.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;
        }

        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            // An empty id means no caller preference, so the overload below tries to keep the row
            // that is focused now.
            await Atualizar_Grid(string.Empty);
        }

        public async System.Threading.Tasks.Task Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A refresh requested while one is running is dropped, not queued. The busy flag is
            // the grid's progress panel, so it is cleared only in the finally below.
            if (CALTARIX_Trabalhando == true)
            {
                return;
            }

            // The stored procedure object is filled here on the UI thread, from the radio group,
            // branch filter and period, before Task.Run. This means the pool thread never reads a
            // control.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Faturamento_Pedidos_Atualizar_Grid");
            // Only the value "EMISSAO" maps to 0 and every other value maps to 1. The string must
            // match the radio item values set in the designer.
            if (radioGroup_Tipo_Data.EditValue.ToString() == "EMISSAO")
            {
                objSP.Adicionar_Parametro("@tipo_data", System.Data.SqlDbType.Int, 0, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@tipo_data", System.Data.SqlDbType.Int, 1, false);
            }

            // With no branch chosen, @selo_site is sent as DBNull.
            if (caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
            {
                // The branch id is sent as VarChar.
                objSP.Adicionar_Parametro("@selo_site", System.Data.SqlDbType.VarChar, caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@selo_site", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }

            // An unfilled period sends both bounds as DBNull, not one of them.
            if (caltarixPeriodo.CALTARIX_Data_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            }

            // The flag is raised only after all parameters are added. An exception while reading
            // the filters therefore leaves it unset and does not block later refreshes.
            this.CALTARIX_Trabalhando = true;

            try
            {
                // The stored procedure runs on a pool thread. Carregar_Stored_Procedure hands back
                // its exception instead of throwing, and the await resumes on the UI thread, so
                // the grid is only touched from that thread.
                var objException = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (objException == null)
                {
                    // Row handles refer to the new table once DataSource is replaced, so the
                    // focused selo_id is read before the swap and used afterwards to focus the
                    // same order again. An id passed in by the caller takes precedence.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() == true
                        && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try
                        {
                            // A null cell value makes ToString throw. The catch then clears the
                            // id, so no row is searched for.
                            sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("selo_id").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    // Only the first result set is shown. The designer columns bind to it by
                    // FieldName, for example selo_id, selo_valu and cust_alia, so renamed result
                    // columns would appear blank.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
                    {
                        // Linear scan over visible row handles 0..RowCount-1. The ids are compared
                        // case-insensitively and the first match wins. If nothing matches, focus
                        // stays wherever the grid put it.
                        for (int iLinha = 0; iLinha < gridView_Sintetico.RowCount; iLinha++)
                        {
                            if (gridView_Sintetico.GetRowCellValue(iLinha, "selo_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                // Setting the focused handle raises FocusedRowChanged, which also
                                // recalculates the ribbon buttons.
                                gridView_Sintetico.FocusedRowHandle = iLinha;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // On a load failure the previous DataSource stays bound, so the grid keeps
                    // showing the last successful result.
                    Erros.Processar_Erro(objException);
                }
                // This runs on success and on a reported failure, so button states follow whatever
                // the grid now shows.
                Gerenciar_Ribbon();
            }
            catch (Exception ex)
            {
                // This catch covers failures after a successful load, such as reading Tables[0] or
                // the focus search, which run on the UI thread after the await.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Clears the busy flag on every path so later refreshes are not blocked.
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// A null return means the load succeeded. The connection is closed only if it ended up
        /// open, which covers a failure during construction.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Each call opens its own connection from the logged-on user's connection string.
                // Nothing is shared with the UI thread.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                // Returning the exception keeps the pool-thread task from faulting. The caller
                // decides how to report it.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Before Criar_Ribbon has run there are no buttons, so it returns. Release needs at least
        /// one selected key, while details and the information centre need exactly one. Any
        /// exception is swallowed so grid events are never interrupted by ribbon updates.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                // Example: with three rows ticked, the count is 3, so Liberar is enabled while
                // Detalhes and Info are disabled. With one row ticked, all three are enabled. With
                // none ticked, all three are disabled.
                var objChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_id", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Liberar", false).Enabled = (objChaves.Count >= 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (objChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info", false).Enabled = (objChaves.Count == 1);
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Storing the ribbon here is what lets Gerenciar_Ribbon and the double-click handler
            // find the buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            // The name barButtonItem_Liberar must match the lookup in Gerenciar_Ribbon. A
            // different name would leave that button's state unmanaged, because the lookup failure
            // is swallowed.
            BarButtonItem objBotao_Liberar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Liberar Pedido", "barButtonItem_Liberar", svgImageCollection["weather_lightning"], null);
            objBotao_Liberar.ItemClick += ObjBotao_Liberar_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Informacoes = objRibbonPage.CALTARIX_Criar_Grupo("Informações", "ribbonPageGroup_Informacoes");
            objRibbonPageGroup_Informacoes.Tag = "##";
            // Gerenciar_Ribbon and the grid double-click both find this button by the name
            // barButtonItem_Detalhes.
            BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Informacoes.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            BarButtonItem objBotao_Info_PV = objRibbonPageGroup_Informacoes.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info", svgImageCollection["security_visibility"], null);
            objBotao_Info_PV.ItemClick += ObjBotao_Info_PV_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Sair = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Sair.Tag = "##";
            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Sair.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole hosting form, not just this control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Sets the starting button states from whatever the grid holds when the ribbon is
            // built.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Info_PV_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example on an empty grid or a
            // group row, so there is no order to show.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Trabalho.Iniciar(true);

            // The id comes from the focused row. The button is only enabled when exactly one key
            // is selected.
            var iID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("selo_id"));
            // The order object only needs its ID here. frmInfo_PV.Carregar receives it with every
            // other member left at its default.
            var objPV = new Objetos.clsPedido_Venda(null)
            {
                ID = iID
            };
            var frm = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
            frm.Carregar(objPV);
            // The busy indicator is stopped before the modal dialog opens, so it does not stay up
            // while the dialog is shown.
            Trabalho.Descansar();
            // ShowDialog is modal, so this handler does not return until the information window is
            // closed.
            frm.ShowDialog();
        }

        private async void ObjBotao_Liberar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The keys come from the selection, not the focused row, and each is parsed as an int.
            // With no selection there is nothing to release.
            var chaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_id", false).Select(int.Parse).ToList();
            // Parsing happens before this check, so a key that is not an integer throws
            // FormatException from int.Parse before any screen opens.
            if (chaves.Count == 0)
            {
                return;
            }

            // The release screen receives the full id list and reports through bFechando whether
            // it is closing. A returned exception is shown and stops the handler.
            var objException = Navegacao_Rapida.Abrir_Tela_Liberacao_Pedido_Venda_Faturamento(chaves, out bool bFechando);
            if (objException != null)
            {
                Erros.Processar_Erro(objException);
                return;
            }
            // The grid is refreshed and the event raised only when the release screen reports it
            // is closing. Subscribers receive the same id list that was sent to that screen, after
            // the refresh has completed.
            if (bFechando)
            {
                Trabalho.Iniciar(true);
                // If a refresh is already running, this call returns at once without reloading.
                // The event below still fires with the grid as it was.
                await Atualizar_Grid();
                Trabalho.Descansar();
                CALTARIX_Pedido_Liberado?.Invoke(this, new CALTARIX_PedidoLiberadoEventArgs()
                {
                    Selo_ID_Liberado = chaves
                });
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Trabalho.Iniciar(true);

            var iID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("selo_id"));
            // The order detail screen opens with the owner form passed to the constructor. Unlike
            // release, no grid refresh or event follows it.
            Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(myOwner, iID, false, out bool bFechando);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Only the components container is disposed here. The base Control.Dispose disposes the
        /// child controls added in InitializeComponent.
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
        /// Builds the filter panel, the options bar and the grid. The radio items carry the values
        /// EMISSAO and PROGRAMADO that Atualizar_Grid compares against. The Total column sums
        /// selo_valu in the footer with two decimals. The selo_id, selo_pkey and site_alia columns
        /// are created without being made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Tipo_Data = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup_Tipo_Data);
            this.groupControl1.Controls.Add(this.caltarixPeriodo);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(400, 76);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Período";
            // 
            // radioGroup_Tipo_Data
            // 
            this.radioGroup_Tipo_Data.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Tipo_Data.EditValue = "EMISSAO";
            this.radioGroup_Tipo_Data.Location = new System.Drawing.Point(2, 23);
            this.radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
            this.radioGroup_Tipo_Data.Properties.Columns = 1;
            this.radioGroup_Tipo_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("PROGRAMADO", "Faturamento Programado")});
            this.radioGroup_Tipo_Data.Size = new System.Drawing.Size(166, 51);
            this.radioGroup_Tipo_Data.TabIndex = 12;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(173, 27);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(221, 43);
            this.caltarixPeriodo.TabIndex = 11;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(7, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Filial:";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(41, 8);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(478, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 8;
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
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn7,
                this.gridColumn14,
                this.gridColumn2,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn5,
                this.gridColumn1,
                this.gridColumn6,
                this.gridColumn8,
                this.gridColumn9,
                this.gridColumn10,
                this.gridColumn11,
                this.gridColumn15,
                this.gridColumn12,
                this.gridColumn13});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Tipo de Movimento";
            this.gridColumn7.FieldName = "Tipo_Movimento";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Pedido";
            this.gridColumn2.FieldName = "selo_docu_numb";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 85;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cliente";
            this.gridColumn3.FieldName = "cust_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 92;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UF";
            this.gridColumn4.FieldName = "cust_deli_stat";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Total";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "selo_valu";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "selo_valu", "{0:N2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Vendedor";
            this.gridColumn1.FieldName = "sell_alia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            this.gridColumn1.Width = 110;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Obs Internas";
            this.gridColumn6.FieldName = "selo_memo_interno";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 7;
            this.gridColumn6.Width = 86;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Obs Posição";
            this.gridColumn8.FieldName = "pedhp_memo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 141;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Cidade Entrega";
            this.gridColumn9.FieldName = "cust_deli_city";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Width = 120;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Bairro Entrega";
            this.gridColumn10.FieldName = "cust_deli_neib";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Width = 120;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tipo de Pedido";
            this.gridColumn11.FieldName = "sopo_desc";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Width = 120;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Selo ID";
            this.gridColumn12.FieldName = "selo_id";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Selo Pkey";
            this.gridColumn13.FieldName = "selo_pkey";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Série";
            this.gridColumn14.FieldName = "seri_name";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 80;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Filial";
            this.gridColumn15.FieldName = "site_alia";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // uscManutencao_Faturamento_Pedidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Faturamento_Pedidos";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
