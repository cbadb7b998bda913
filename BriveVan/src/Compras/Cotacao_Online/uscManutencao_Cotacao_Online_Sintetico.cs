/*
 * A user control that lists online quotations, filters them by branch, issue period and source
 * requisition, and runs actions on the focused quotation. The host first calls Criar_Ribbon to
 * build the ribbon buttons and keep the ribbon reference, then calls Carregar for one-time setup.
 * Refresh and clear events from the filter container call Atualizar_Grid and Limpar_Filtros;
 * Atualizar_Grid binds the stored procedure's first table to the grid. Gerenciar_Ribbon then
 * enables buttons from the selection count and the focused row's Situacao. Extend, cancel and
 * offline close reload the quotation, check its state and write in a transaction; the other
 * actions open dialogs and refresh on OK.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Cotacao_Online
{
	/// <summary>
	/// Hides the control from the designer toolbox; it receives its ribbon page from outside
	/// through Criar_Ribbon.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public class uscManutencao_Cotacao_Online_Sintetico : global::System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until Criar_Ribbon runs. While it is null, every lookup in Gerenciar_Ribbon
		/// throws inside that method's catch-all, so no button changes.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		/// <summary>
		/// Hosts the filter layout and raises the refresh and clear events that the constructor
		/// subscribes to.
		/// </summary>
		private global::BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
		/// <summary>
		/// Strip under the filters that holds the branch filter, its label and the grid options
		/// bar.
		/// </summary>
		private global::DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		/// <summary>
		/// Options bar that Inicializar_Componentes binds to gridView_Sintetico before choosing
		/// which of its buttons show.
		/// </summary>
		private global::BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		/// <summary>
		/// Its DataSource is replaced by the first table of each stored procedure result, and
		/// nothing else in this control writes to it.
		/// </summary>
		private global::DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		/// <summary>
		/// Every row action reads ctonl_id from this view's focused row, and its focus and
		/// selection events drive the ribbon state.
		/// </summary>
		private global::DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private global::DevExpress.XtraLayout.LayoutControl layoutControl1;
		/// <summary>
		/// Supplies the issue date range. Its filled flag decides whether both date parameters
		/// carry values or both are sent as DBNull.
		/// </summary>
		private global::BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
		private global::DevExpress.XtraLayout.LayoutControlGroup Root;
		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		/// <summary>
		/// Editor for the Situacao column. Its items are added at runtime, so each numeric state
		/// shows a colour icon and a caption.
		/// </summary>
		private global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Icone;
		/// <summary>
		/// Filled at runtime from svgImageCollection. Each image's position in the list is the
		/// index the combo items refer to.
		/// </summary>
		private global::System.Windows.Forms.ImageList imageList_Icone;
		/// <summary>
		/// Provides the date and time prompt used when a quotation is extended.
		/// </summary>
		private global::BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		/// <summary>
		/// The status icons and several ribbon buttons look images up here by key. Each key used in
		/// code must match a key added in InitializeComponent.
		/// </summary>
		private global::DevExpress.Utils.SvgImageCollection svgImageCollection;
		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private global::DevExpress.XtraEditors.TextEdit textEdit_Requisicao_Numero;
		private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private global::DevExpress.XtraEditors.TextEdit textEdit_Requisicao_Grupo;
		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
		private global::DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// Bound to site_desc but never made visible here, so the branch column starts hidden among
		/// the grid's columns.
		/// </summary>
		private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		/// <summary>
		/// Owns the image list, the form helper and the SVG collection created with it, and is
		/// disposed together with the control.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The filter container's refresh and clear events drive the grid; double-clicking a row
        /// opens the same details form as the Detalhes button.
        /// </summary>
        public uscManutencao_Cotacao_Online_Sintetico()
		{
            // Must run first, because the handlers below attach to controls that it creates.
            InitializeComponent();

            // A refresh request reloads the grid with whatever filter values are set at that
            // moment.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => {
                Atualizar_Grid();
            };

            // Clearing resets only the filter values; the grid keeps its current rows until the
            // next refresh.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => {
                Limpar_Filtros();
            };

            // Passing null event args works because the Detalhes handler only checks the focused
            // row. A double-click with no focused data row does nothing.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Both focus and selection changes recompute which actions are enabled.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Selection can change while the focused row stays put, so this second handler keeps
            // the selection count used by Gerenciar_Ribbon current.
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// The default issue period is the last 30 days up to now, e.g. called on 31 March it
        /// covers 1 March to 31 March at the current time of day.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);

            // With both requisition fields empty, the next refresh sends both requisition
            // parameters as DBNull.
            textEdit_Requisicao_Numero.Text = string.Empty;
            textEdit_Requisicao_Grupo.Text = string.Empty;

            // Resets the branch choice. With no Filial chosen, the branch parameter becomes DBNull
            // on the next refresh.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Limpar();
        }

        /// <summary>
        /// One-time setup: grid look, status icons, the branch filter list and default filters.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid before toggling its buttons. It shows columns,
            // expand, collapse, export and print, and hides mark, unmark, edit and process.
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

            // Sets up a read-only grid with an auto-filter row, zebra rows, horizontal lines only,
            // wrapped headers and no group panel or footer. Focus follows selection, and no
            // selection checkbox is shown.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Exibir_Foco_Na_Selecao = true
            };
            // Applied once, because Inicializar_Componentes runs only on the first call to
            // Carregar.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            // The image order must match the combo values below: index 0 red, 1 yellow, 2 green, 3
            // grey.
            imageList_Icone.Images.Add(BriveVan.Componentes.Extensoes.ExtSvgImage.CALTARIX_GetImage(svgImageCollection["vermelho"], 16, 16));
            imageList_Icone.Images.Add(BriveVan.Componentes.Extensoes.ExtSvgImage.CALTARIX_GetImage(svgImageCollection["amarelo"], 16, 16));
            imageList_Icone.Images.Add(BriveVan.Componentes.Extensoes.ExtSvgImage.CALTARIX_GetImage(svgImageCollection["verde"], 16, 16));
            imageList_Icone.Images.Add(BriveVan.Componentes.Extensoes.ExtSvgImage.CALTARIX_GetImage(svgImageCollection["cinza"], 16, 16));

            // Attaching the image list lets each combo item pick its icon by index.
            repositoryItemImageComboBox_Icone.SmallImages = imageList_Icone;

            // Each item maps a Situacao value to the image of the same index, so value and image
            // index must stay equal.
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciada", 0, 0));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Em Andamento", 1, 1));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Encerrada", 2, 2));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cancelada", 3, 3));

            // The branch list is loaded once on a short-lived connection.
            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The lookup is filled through a connection passed in, and that connection is closed
            // right after the load.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(banco);
            banco.Fechar();

            // Default filters are applied but the grid is not loaded until the user asks for a
            // refresh.
            Limpar_Filtros();

            // Sets the first button state while the grid is still empty, so with zero keys every
            // single-record action starts disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Guards the one-time setup and is never reset. Running setup again would append a second
        /// set of icons and combo items.
        /// </summary>
        bool myCarregado = false;
        /// <summary>
        /// Initialisation runs once per instance; later calls only refresh the ribbon state. The
        /// ribbon must already exist through Criar_Ribbon for the refresh to have effect.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            
            myCarregado = true;

            // Runs on every call, so each call to Carregar re-reads the selection and reapplies
            // the button state.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Reloads the grid from the stored procedure with the current filters; every empty filter
        /// is sent as DBNull.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Starts the busy indicator before the connection opens. It is released at the very
            // end, after the ribbon update.
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Carries four filters (branch, period, requisition number and batch) as five
            // parameters, all always added, with DBNull for any filter that is unset.
            CALTARIX.Stored_Procedure proc = new CALTARIX.Stored_Procedure("sp_uscManutencao_Cotacao_Online_Sintetico_Atualizar_Grid");

            // With no branch chosen the branch parameter is sent as DBNull.
            if (caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
                proc.Adicionar_Parametro("@ctonl_site", System.Data.SqlDbType.VarChar, caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID);
            else
                proc.Adicionar_Parametro("@ctonl_site", System.Data.SqlDbType.VarChar, DBNull.Value);

            // The two dates are sent together or both as DBNull, never one alone.
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                // The dates are sent as the period control holds them, time of day included, so
                // the default filter covers the 30 days up to the moment it was cleared.
                proc.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
                proc.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final);
            }
            else
            {
                proc.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
                proc.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
            }

            // Blank or whitespace text counts as no filter; other text is sent unchanged, without
            // trimming.
            if (!textEdit_Requisicao_Numero.Text.IsNullOrWhiteSpace())
                proc.Adicionar_Parametro("@requ_docu_numb", System.Data.SqlDbType.VarChar, textEdit_Requisicao_Numero.Text);
            else
                proc.Adicionar_Parametro("@requ_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value);

            // Same rule for the batch text: "  " sends DBNull, while " 12 " is sent with its
            // spaces kept.
            if (!textEdit_Requisicao_Grupo.Text.IsNullOrWhiteSpace())
                proc.Adicionar_Parametro("@requ_documento", System.Data.SqlDbType.VarChar, textEdit_Requisicao_Grupo.Text);
            else
                proc.Adicionar_Parametro("@requ_documento", System.Data.SqlDbType.VarChar, DBNull.Value);

            // Executes the procedure. The result sets are then read from proc.Retorno_DataSet.
            banco.Carregar_Stored_Procedure(proc);

            // Only the first table returned by the procedure is bound.
            gridControl_Sintetico.DataSource = proc.Retorno_DataSet.Tables[0];

            banco.Fechar();

            // The ribbon is recalculated because the rebinding changes focus and selection.
            Gerenciar_Ribbon();
            // Released last, so the wait state also covers the ribbon update.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Sets each ribbon button's enabled state from the number of selected keys and, for
        /// exactly one key, from the focused row's Situacao text. It runs on focus and selection
        /// changes, after every grid refresh and from Carregar. Buttons are looked up by name on
        /// every call. Any exception ends the update at that point, is swallowed by the empty
        /// catch, and leaves the remaining buttons as they were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // The enabled state of every action depends on how many keys are selected; all
                // single-record actions need exactly one.
                List<string> objIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("ctonl_id", false);
                // With two selected rows, for example, Count is 2, so Detalhes, Duplicar, Anexos
                // and Respostas are all disabled even though one row still has focus.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = objIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos").Enabled = objIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Respostas").Enabled = objIDs.Count == 1;

                // If the Situacao text is not 0 to 3, none of the five state buttons is touched,
                // and each keeps its previous enabled state.
                if (objIDs.Count == 1)
                {
                    // The Situacao cell holds the numeric state as text: 0 not started, 1 running,
                    // 2 closed, 3 cancelled, matching the icon combo items added in
                    // Inicializar_Componentes.
                    string objSituacao = gridView_Sintetico.GetFocusedRowCellValue("Situacao").ToString();
                    // Not started: it may be started online or offline, or cancelled, but not
                    // extended or closed.
                    if (objSituacao == "0")
                    {
                        // A row that has not started enables online Iniciar, Cancelar and offline
                        // Iniciar. Whether the online or offline buttons can actually be used also
                        // depends on the group enabled in Criar_Ribbon.
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Prorrogar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                   else if (objSituacao == "1")
                    {
                        // A running quotation allows extending, cancelling and closing offline;
                        // both start buttons are off.
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Prorrogar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = true;
                    }
                    else if (objSituacao == "2")
                    {
                        // A closed quotation allows no state action. Details, duplicate,
                        // attachments and tabulated answers stay enabled from the count check
                        // above.
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Prorrogar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                    else if (objSituacao == "3")
                    {
                        // A cancelled quotation gets the same button state as a closed one.
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Prorrogar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                }
                else
                {
                    // With zero or several keys, every state button is turned off. Anexos is set
                    // again here, while Detalhes, Duplicar and Respostas keep the false value from
                    // the count check.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Prorrogar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Builds five groups on the given page: main actions, online process, offline process,
        /// other functions and close. It must run before Gerenciar_Ribbon can change anything. It
        /// reads a database parameter to choose which process group is enabled.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The ribbon reference is kept so Gerenciar_Ribbon can look buttons up by name later;
            // button names here must match the names searched there.
            myRibbonControl = objRibbonPage.Ribbon;

            // Main group holding new, details, duplicate and attachments, all created through page
            // helper methods.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Objeto = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            // Every group created here is tagged "##", the same tag used on all groups of this
            // screen.
            objRibbonPageGroup_Objeto.Tag = "##";

            // Gerenciar_Ribbon never touches Novo, so it stays enabled whatever is selected.
            DevExpress.XtraBars.BarButtonItem objBotao_Novo = objRibbonPageGroup_Objeto.CALTARIX_Criar_Botao_Novo();
            objBotao_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            // Gerenciar_Ribbon toggles a button named barButtonItem_Detalhes. The name given by
            // this helper must match for that toggle to reach this button.
            DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Objeto.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Duplicar = objRibbonPageGroup_Objeto.CALTARIX_Criar_Botao_Duplicar();
            objBotao_Duplicar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Duplicar_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Anexos = objRibbonPageGroup_Objeto.CALTARIX_Criar_Botao_Anexos();
            objBotao_Anexos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Anexos_ItemClick);

            // Holds start, extend and cancel. The per-button state from Gerenciar_Ribbon and the
            // group's enabled flag, set below, are set independently.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Cotacao_Online = objRibbonPage.CALTARIX_Criar_Grupo("Processo Online", "ribbonPageGroup_Processo");
            objRibbonPageGroup_Cotacao_Online.Tag = "##";

            // Uses the same yellow image as the running status icon. Its name is the one
            // Gerenciar_Ribbon searches for.
            DevExpress.XtraBars.BarButtonItem objBotao_Inicio = objRibbonPageGroup_Cotacao_Online.CALTARIX_Criar_Botao("Iniciar", "barButtonItem_Iniciar", svgImageCollection["amarelo"]);
            objBotao_Inicio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Iniciar_ItemClick);

            // Named barButtonItem_Prorrogar to match the lookup in Gerenciar_Ribbon.
            DevExpress.XtraBars.BarButtonItem objBotao_Prorrogar = objRibbonPageGroup_Cotacao_Online.CALTARIX_Criar_Botao("Prorrogar", "barButtonItem_Prorrogar", svgImageCollection["deferred"]);
            objBotao_Prorrogar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Prorrogar_ItemClick);

            // Cancel belongs to the online group, whose enabled flag is cleared when the offline
            // parameter is "1".
            DevExpress.XtraBars.BarButtonItem objBotao_Cancelar = objRibbonPageGroup_Cotacao_Online.CALTARIX_Criar_Botao("Cancelar", "barButtonItem_Cancelar", svgImageCollection["security_stop"]);
            objBotao_Cancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Cancelar_ItemClick);

            // Created before the parameter check, so both process groups exist when their enabled
            // flags are set.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Cotacao_Offline = objRibbonPage.CALTARIX_Criar_Grupo("Processo Offline", "ribbonPageGroup_Processo");
            objRibbonPageGroup_Cotacao_Offline.Tag = "##";
            // This connection is used only for the parameter lookup.
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The offline parameter decides which process group is usable: "1" enables the offline
            // group and disables the online one; any other value, including an absent one, does
            // the opposite.
            string objOffline = BriveVan.Objetos.clsParametro.Pegar(objBanco, "ERP_CPRS_CTLINE_OFFLINE", string.Empty).Valor;
            // The comparison is exact: "1" enables offline, while "0", " 1" or an empty value keep
            // the online group active.
            if (objOffline == "1")
            {
                objRibbonPageGroup_Cotacao_Offline.Enabled = true;
                objRibbonPageGroup_Cotacao_Online.Enabled = false;
            } else
            {
                objRibbonPageGroup_Cotacao_Offline.Enabled = false;
                objRibbonPageGroup_Cotacao_Online.Enabled = true;
            }

            // Shares its caption and icon with the online Iniciar but has its own name, so
            // Gerenciar_Ribbon can enable the two separately.
            DevExpress.XtraBars.BarButtonItem objBotao_Inicio_Offline = objRibbonPageGroup_Cotacao_Offline.CALTARIX_Criar_Botao("Iniciar", "barButtonItem_Iniciar_Offline", svgImageCollection["amarelo"]);
            objBotao_Inicio_Offline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Iniciar_Offline_ItemClick);

            // Uses the green image, the same one shown for closed quotations in the status column.
            DevExpress.XtraBars.BarButtonItem objBotao_Encerrar_Offline = objRibbonPageGroup_Cotacao_Offline.CALTARIX_Criar_Botao("Encerrar", "barButtonItem_Encerrar_Offline", svgImageCollection["verde"]);
            objBotao_Encerrar_Offline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Encerrar_Offline_ItemClick);

            // This group holds only the tabulated answers button.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Cotacao_Outros = objRibbonPage.CALTARIX_Criar_Grupo("Outras Funções", "ribbonPageGroup_Outros");
            objRibbonPageGroup_Cotacao_Outros.Tag = "##";

            // Only the single-key rule applies to this button, with no state condition, so closed
            // or cancelled quotations can still open their tabulated answers.
            DevExpress.XtraBars.BarButtonItem objBotao_Respostas = objRibbonPageGroup_Cotacao_Outros.CALTARIX_Criar_Botao("Respostas Tabuladas", "barButtonItem_Respostas", svgImageCollection["fieldheaderspivottable"]);
            objBotao_Respostas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Respostas_ItemClick);

            // The close group holds a single button that closes the containing form.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closing the parent form assumes this control is hosted in a form.
            objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((e, s) => {
                this.ParentForm.Close();
            });
        }

        /// <summary>
        /// Opens the tabulated answers of the focused quotation in a modal dialog. The dialog
        /// result is ignored, and the grid is not refreshed afterwards.
        /// </summary>
        private void ObjBotao_Respostas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every row action requires a focused data row; negative handles, such as group rows
            // or an empty grid, do nothing.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // The busy indicator covers loading; it is released before the modal dialog opens.
            frmCotacao_Online_Resposta_Tabulada obj = new frmCotacao_Online_Resposta_Tabulada();
            // The key is read from the focused row, so with several rows selected only the focused
            // one is used.
            obj.ID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            obj.Carregar(false);

            Util.Trabalho.Descansar();
            obj.ShowDialog();
        }

        /// <summary>
        /// Closes an offline quotation and moves linked requisitions to the configured closing
        /// situation.
        /// </summary>
        private void ObjBotao_Encerrar_Offline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // Only ctonl_id comes from the grid; everything else used below comes from the
            // reloaded record.
            string objID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Built with the current session and this connection, so loading, Prorrogar and the
            // parameter reads below use the same connection.
            BriveVan.Objetos.clsCotacao_Online objCotacao_Online = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, banco);
            objCotacao_Online.ID = objID;
            // If the record cannot be loaded, no message is shown and control falls through to
            // closing the connection.
            if (objCotacao_Online.Carregar())
            {
                // The situation is checked against the freshly loaded record, not the grid row,
                // because the grid may be stale since the last refresh.
                if (objCotacao_Online.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.Em_Andamento)
                {
                    // The connection closes and the wait state ends before the warning, so the
                    // message is not shown while the control is busy.
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação EM ANDAMENTO podem ser encerradas.");
                    return;
                }

                // The busy indicator is released before asking for confirmation so the question
                // dialog is not shown under the wait cursor; it is started again once the user
                // confirms.
                Util.Trabalho.Descansar();
                // Answering No returns here, skipping the banco.Fechar call at the end of the
                // method.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma encerramento?") == System.Windows.Forms.DialogResult.No)
                    return;

                try
                {
                    // Restarted here because it was released for the confirmation dialog.
                    Util.Trabalho.Iniciar(true);
                    // Prorrogar and every requisition situation change below run inside this one
                    // transaction.
                    banco.Transacao_Begin();

                    // The closing moment is taken from the database server clock, not the client,
                    // so it is consistent with the other server-stamped dates. It is passed to
                    // Prorrogar, which sets it as the quotation's date.
                    DateTime objData_Encerramento = banco.Pegar_Data_Servidor();
                    objCotacao_Online.Prorrogar(objData_Encerramento);

                    // Both situation parameters default to "-1" when absent, and "-1" or a blank
                    // value means the linked requisition's situation is left as it is.
                    string objSituacao_Encerrada_Cotacao = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON", "-1").Valor;
                    // For example, with the quotation-closed parameter set to "5" and this one to
                    // "-1", a flagged requisition moves to situation 5 and an unflagged one keeps
                    // its current situation.
                    string objSituacao_Cotacao = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON", "-1").Valor;

                    // Only items that have a linked requisition take part; the others are skipped.
                    foreach (BriveVan.Objetos.clsCotacao_Online_Item objItem in objCotacao_Online.Itens)
                    {
                        if (objItem.Requisicao_Compra_Vinculada != null)
                        {
                            string objSituacao_Requisicao = string.Empty;
                            // Requisitions flagged for quotation take the "quotation closed"
                            // situation; all others take the "purchase requisition closed"
                            // situation.
                            if (objItem.Requisicao_Compra_Vinculada.Requisicao_Para_Cotacao)
                                objSituacao_Requisicao = objSituacao_Encerrada_Cotacao;
                            else
                                objSituacao_Requisicao = objSituacao_Cotacao;

                            if (!objSituacao_Requisicao.IsNullOrWhiteSpace() && objSituacao_Requisicao != "-1")
                            {
                                BriveVan.Objetos.clsRequisicao_Compra_Situacao objRequisicao_Situacao = new BriveVan.Objetos.clsRequisicao_Compra_Situacao(null);
                                // Only the ID is set on the situation object, and it is not loaded
                                // before being passed to Alterar_Situacao.
                                objRequisicao_Situacao.ID = objSituacao_Requisicao;
                                // The note records the quotation number and the closing moment as
                                // dd/MM/yyyy HH:mm, e.g. "SISTEMA: Cotação 123 encerrada em
                                // 05/03/2024 17:45".
                                objItem.Requisicao_Compra_Vinculada.Alterar_Situacao(objRequisicao_Situacao, "SISTEMA: Cotação " + objCotacao_Online.Numero + " encerrada em " + objData_Encerramento.ToString("dd/MM/yyyy HH:mm"));
                            }
                        }
                    }

                    // Committing before Atualizar_Grid makes the refreshed grid read the new
                    // state. On any exception the transaction is rolled back only if still open,
                    // and the error is handed to Util.Erros.
                    banco.Transacao_Commit(false);
                    // The refresh runs inside the try, so a failure while reloading the grid is
                    // also reported through the same catch.
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                catch (Exception err)
                {
                    if (banco != null && banco.Em_Transacao)
                        banco.Transacao_Rollback();

                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(err);
                }
            }
            // Reached both after success and after an error; the early warning path returns before
            // this.
            banco.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Opens the offline start dialog; the grid is refreshed only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Iniciar_Offline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            frmCotacao_Online_Inicio_Offline objform = new frmCotacao_Online_Inicio_Offline();
            // No state check happens here. Gerenciar_Ribbon enables this button only for a single
            // row whose Situacao is 0.
            objform.ID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            objform.Carregar();
            Util.Trabalho.Descansar();
            if (objform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Loads the focused quotation and turns it into a copy before showing it; only an OK
        /// result refreshes the grid.
        /// </summary>
        private void ObjBotao_Duplicar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            frmCotacao_Online objform = new frmCotacao_Online();
            objform.ID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            // Duplicar runs after Carregar, so the copy starts from the loaded record before the
            // form is shown.
            objform.Carregar();
            objform.Duplicar();
            Util.Trabalho.Descansar();
            if (objform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Attachments are shown without refreshing the grid afterwards.
        /// </summary>
        private void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);
            string objID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();

            frmCotacao_Online_Anexos objform = new frmCotacao_Online_Anexos();
            objform.ID = objID;
            objform.Carregar();
            Util.Trabalho.Descansar();
            objform.ShowDialog();
        }

        /// <summary>
        /// Extends a running quotation's end date and queues a notification e-mail for each
        /// participant.
        /// </summary>
        private void ObjBotao_Prorrogar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);
            // Only the key comes from the grid; the state and the current end date are read from
            // the reloaded record.
            string objID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsCotacao_Online objCotacao_Online = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, banco);
            objCotacao_Online.ID = objID;
            if (objCotacao_Online.Carregar())
            {
                // The state is re-read from the database because the grid row may be outdated;
                // only EM_ANDAMENTO quotations may be extended.
                if (objCotacao_Online.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.Em_Andamento)
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação EM ANDAMENTO podem ser prorrogadas.");
                    return;
                }

                // Released so the date prompt is not shown in the busy state.
                Util.Trabalho.Descansar();

                // Passed by reference, so after OK the variable holds the user's choice; an end of
                // 18:00 moved to 20:00 leaves 20:00 here.
                DateTime objDataConclusao = objCotacao_Online.Data_Fim;
                // The dialog starts at the current end date and passes it again as the last
                // argument; when the user cancels the dialog nothing is sent or saved, but the
                // grid is still refreshed.
                if (caltarixFormularios.CALTARIX_Exibir_Janela_DataHora_Simples("Prorrogação de Conclusão", string.Empty, ref objDataConclusao, true, objCotacao_Online.Data_Fim))
                {
                    // Restarted for the configuration lookups and the e-mail writes that follow
                    // the confirmed date.
                    Util.Trabalho.Iniciar(true);
                    // Each configuration lookup below returns early with a warning, closing the
                    // connection and releasing the busy indicator first, so no e-mail is queued
                    // unless template and sending account both exist.
                    string objEmail_Template_Codigo = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_EMAIL_PRORRG", string.Empty).Valor;
                    // A blank template code stops the extension before any change, so the new end
                    // date is not saved.
                    if (objEmail_Template_Codigo.IsNullOrWhiteSpace())
                    {
                        banco.Fechar();
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Cotacao_Online_Sintetico__Template_Porrogocao_Nao_Existe);
                        return;
                    }

                    BriveVan.Objetos.clsEmail_Template objEmail_Template = new BriveVan.Objetos.clsEmail_Template(Util.Sessao.Sessao_Atual, banco);
                    objEmail_Template.ID = objEmail_Template_Codigo;
                    // The code must also resolve to a stored template; a failed load gives the
                    // same warning.
                    if (!objEmail_Template.Carregar())
                    {
                        banco.Fechar();
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Cotacao_Online_Sintetico__Template_Porrogocao_Nao_Existe);
                        return;
                    }

                    // The sending account is read from the same parameter key that the cancel
                    // action uses.
                    string objEmailContaCodigo = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_EMAIL_CONTA", string.Empty).Valor;
                    if (objEmailContaCodigo.IsNullOrWhiteSpace())
                    {
                        banco.Fechar();
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Conta_Email_Nao_Existe);
                        return;
                    }

                    BriveVan.Objetos.clsEmail_Conta objEmailConta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, banco);
                    objEmailConta.ID = objEmailContaCodigo;
                    if (!objEmailConta.Carregar())
                    {
                        banco.Fechar();
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Conta_Email_Nao_Existe);
                        return;
                    }

                    // Read without a check. An empty value is accepted, and the portal links then
                    // end up empty.
                    string objPortalBase = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_URL_BASE", string.Empty).Valor;

                    // The transaction opens only after every template and account check has
                    // passed, so an early return never leaves a transaction open. The queued
                    // e-mails and the new end date are committed together.
                    banco.Transacao_Begin();

                    // Each participant is loaded first, which provides the URL GUID used for the
                    // link and the supplier whose contacts receive the e-mail.
                    foreach (BriveVan.Objetos.clsCotacao_Online_Participantes objParticipante in objCotacao_Online.Participantes)
                    {
                        objParticipante.Carregar();
                        // The base URL parameter is expected to contain "?id="; the participant's
                        // GUID is inserted right after it, so each supplier gets its own portal
                        // link. If the parameter lacks "?id=", or is empty, the link is left
                        // unchanged.
                        string objPortal = objPortalBase.Replace("?id=", "?id=" + objParticipante.Url_GUID);

                        // Round-tripping the chosen date through a "yyyy-MM-dd HH:mm:ss" string
                        // drops fractional seconds before it is formatted for the e-mail; the
                        // value passed to Prorrogar further down is the unrounded one.
                        DateTime objDataPrevisao = Convert.ToDateTime(objDataConclusao.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Format "D" is the long date pattern of the current culture, so the
                        // wording of the date in the e-mail follows the client machine's regional
                        // settings, e.g. a long date followed by " às 14:30".
                        string objDataPrevisaoTexto = objDataPrevisao.ToString("D") + " às " + objDataPrevisao.ToString("HH:mm");

                        // Placeholders are replaced by plain text substitution, so every "@NUMERO"
                        // becomes the quotation number. The issuer's name and extension come from
                        // the session that created the quotation, not from the current user.
                        string objCorpo = objEmail_Template.Corpo_HTML;
                        objCorpo = objCorpo.Replace("@NUMERO", objCotacao_Online.Numero);
                        objCorpo = objCorpo.Replace("@DATA_CONCLUSAO", objDataPrevisaoTexto);
                        objCorpo = objCorpo.Replace("@EMITENTE_NOME", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Nome);
                        objCorpo = objCorpo.Replace("@EMITENTE_RAMAL", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Ramal_1);
                        // The template body carries this fixed placeholder address, which is
                        // swapped for the participant's portal link; a template without that exact
                        // text gets no link.
                        objCorpo = objCorpo.Replace("http://www.link.com.br", objPortal);

                        BriveVan.Objetos.clsEmail objEmail = new BriveVan.Objetos.clsEmail(Util.Sessao.Sessao_Atual, banco);
                        // Each queued e-mail gets its own server timestamp, read as it is built.
                        objEmail.Data = banco.Pegar_Data_Servidor();
                        objEmail.Assunto = objEmail_Template.Assunto;
                        // The e-mail is placed in the sending account's outbox and stored with
                        // Salvar below.
                        objEmail.Caixa = objEmailConta.Pegar_Caixa_Saida();
                        objEmail.Template_Email = objEmail_Template;
                        objEmail.Origem = objEmailConta.From;
                        // Recipients are the supplier's quotation contacts, so each participant
                        // gets an e-mail with its own link.
                        objEmail.Destino = objParticipante.Fornecedor.Pegar_Email_Contatos_Participante_Cotacao_Online();
                        objEmail.Corpo = objCorpo;
                        objEmail.Salvar();
                    }

                    // The new end date is saved after the e-mails are queued, inside the same
                    // transaction, so a failure while saving any e-mail discards the date change
                    // as well.
                    objCotacao_Online.Prorrogar(objDataConclusao);
                    // Commit happens only on this path. When the date prompt is cancelled, no
                    // transaction was ever opened.
                    banco.Transacao_Commit(false);
                }

                // Reached whether or not the user confirmed a new date, as long as the quotation
                // loaded and was running.
                Atualizar_Grid();
            }

            // Closes the connection on the normal paths; each early warning return closes it
            // itself before returning.
            banco.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Cancels a quotation that is not started or running and queues a cancellation e-mail for
        /// each participant.
        /// </summary>
        private void ObjBotao_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Confirmation is asked before loading, so the state check below may still refuse
            // after the user confirmed.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00054) == System.Windows.Forms.DialogResult.No)
                return;

            // The busy state starts only after the user has confirmed.
            Util.Trabalho.Iniciar(true);
            string objID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();

            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsCotacao_Online objCotacao_Online = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, banco);
            objCotacao_Online.ID = objID;
            // A quotation that fails to load is skipped without a message, as in the other actions
            // that reload the record.
            if (objCotacao_Online.Carregar())
            {
                // Only quotations not yet started or still running may be cancelled; the check
                // uses the reloaded record, not the grid cell.
                if (objCotacao_Online.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.Nao_Iniciada &&
                objCotacao_Online.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.Em_Andamento)
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação NÃO INICIADO ou EM ANDAMENTO podem ser canceladas.");
                    return;
                }

                // The cancellation template code is read from its own parameter, yet a missing
                // template shows the same warning text used for extension.
                string objEmail_Template_Codigo = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_EMAIL_CANC", string.Empty).Valor;
                // A missing cancellation template code stops the action before any change is
                // written.
                if (objEmail_Template_Codigo.IsNullOrWhiteSpace())
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Cotacao_Online_Sintetico__Template_Porrogocao_Nao_Existe);
                    return;
                }

                BriveVan.Objetos.clsEmail_Template objEmail_Template = new BriveVan.Objetos.clsEmail_Template(Util.Sessao.Sessao_Atual, banco);
                objEmail_Template.ID = objEmail_Template_Codigo;
                if (!objEmail_Template.Carregar())
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Cotacao_Online_Sintetico__Template_Porrogocao_Nao_Existe);
                    return;
                }

                // Uses the same account parameter as the extension action.
                string objEmailContaCodigo = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_EMAIL_CONTA", string.Empty).Valor;
                if (objEmailContaCodigo.IsNullOrWhiteSpace())
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Conta_Email_Nao_Existe);
                    return;
                }

                BriveVan.Objetos.clsEmail_Conta objEmailConta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, banco);
                objEmailConta.ID = objEmailContaCodigo;
                if (!objEmailConta.Carregar())
                {
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Conta_Email_Nao_Existe);
                    return;
                }

                // The server time is round-tripped through a "yyyy-MM-dd HH:mm:ss" string, which
                // drops the fractional seconds, so the same whole-second value goes into every
                // e-mail body and into Cancelar below.
                DateTime objData_Cancelamento = Convert.ToDateTime(banco.Pegar_Data_Servidor().ToString("yyyy-MM-dd HH:mm:ss"));
                // An empty URL parameter leaves the portal link empty in every e-mail body.
                string objPortalBase = BriveVan.Objetos.clsParametro.Pegar(banco, "ERP_CPRS_CTLINE_URL_BASE", string.Empty).Valor;

                // Opened after every check has passed, so none of the early returns above leaves a
                // transaction open.
                banco.Transacao_Begin();

                foreach (BriveVan.Objetos.clsCotacao_Online_Participantes objParticipante in objCotacao_Online.Participantes)
                {
                    // Loaded to obtain the participant's URL GUID and supplier before its e-mail
                    // body is built.
                    objParticipante.Carregar();
                    string objPortal = objPortalBase.Replace("?id=", "?id=" + objParticipante.Url_GUID);

                    // All e-mails carry the same cancellation moment. A server time of
                    // 17:45:30.420 becomes 17:45:30 and is shown as the long date followed by " às
                    // 17:45".
                    DateTime objDataPrevisao = objData_Cancelamento;
                    string objDataPrevisaoTexto = objDataPrevisao.ToString("D") + " às " + objDataPrevisao.ToString("HH:mm");

                    string objCorpo = objEmail_Template.Corpo_HTML;
                    objCorpo = objCorpo.Replace("@NUMERO", objCotacao_Online.Numero);
                    // Cancellation templates use @DATA_CANCELAMENTO where extension templates use
                    // @DATA_CONCLUSAO; the other placeholders are the same.
                    objCorpo = objCorpo.Replace("@DATA_CANCELAMENTO", objDataPrevisaoTexto);
                    objCorpo = objCorpo.Replace("@EMITENTE_NOME", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Nome);
                    objCorpo = objCorpo.Replace("@EMITENTE_RAMAL", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Ramal_1);
                    objCorpo = objCorpo.Replace("http://www.link.com.br", objPortal);

                    BriveVan.Objetos.clsEmail objEmail = new BriveVan.Objetos.clsEmail(Util.Sessao.Sessao_Atual, banco);
                    // Each e-mail is stamped with the server time at the moment it is queued,
                    // separate from the cancellation moment.
                    objEmail.Data = banco.Pegar_Data_Servidor();
                    objEmail.Assunto = objEmail_Template.Assunto;
                    objEmail.Caixa = objEmailConta.Pegar_Caixa_Saida();
                    objEmail.Template_Email = objEmail_Template;
                    objEmail.Origem = objEmailConta.From;
                    objEmail.Destino = objParticipante.Fornecedor.Pegar_Email_Contatos_Participante_Cotacao_Online();
                    objEmail.Corpo = objCorpo;
                    objEmail.Salvar();
                }

                // Cancelar runs after the e-mails are queued and within the same transaction, so
                // the cancellation and the notifications are committed or discarded together.
                objCotacao_Online.Cancelar(objData_Cancelamento);
                banco.Transacao_Commit(false);
                // The grid is reloaded only after the commit has succeeded.
                Atualizar_Grid();
            }

            banco.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Starting is done in its own dialog; only an OK result refreshes the grid.
        /// </summary>
        private void ObjBotao_Iniciar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            frmCotacao_Online_Inicio objform = new frmCotacao_Online_Inicio();
            // No state check happens here. Gerenciar_Ribbon enables this button only for a single
            // row whose Situacao is 0.
            objform.ID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            objform.Carregar();
            Util.Trabalho.Descansar();
            if (objform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Opens the focused quotation in the edit form and reloads the grid on an OK result.
        /// Double-clicking the grid also reaches this handler, with null event args.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            frmCotacao_Online objform = new frmCotacao_Online();
            objform.ID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            objform.Carregar();
            Util.Trabalho.Descansar();
            if (objform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// A new quotation needs no selected row.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form gets no ID and no Carregar call, so it opens empty for a new record, and no
            // busy state is used.
            frmCotacao_Online objform = new frmCotacao_Online();
            if (objform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Disposes the designer container, which holds the image list, the form helper and the SVG
        /// collection; the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a filter container docked at the top holds the issue period and both
        /// requisition fields, a panel below holds the branch filter and the options bar, and the
        /// grid fills the rest. Column field names such as Situacao, ctonl_id and ctonl_fim bind to
        /// the stored procedure's result columns, and code also reads Situacao and ctonl_id by
        /// name. The period values set here are replaced by Limpar_Filtros on the first Carregar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Cotacao_Online_Sintetico));
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Requisicao_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Requisicao_Numero = new DevExpress.XtraEditors.TextEdit();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Icone = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList_Icone = new System.Windows.Forms.ImageList(this.components);
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Requisicao_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Requisicao_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Icone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl1);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(763, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(862, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(763, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(862, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Requisicao_Grupo);
            this.layoutControl1.Controls.Add(this.textEdit_Requisicao_Numero);
            this.layoutControl1.Controls.Add(this.caltarixPeriodo_Emissao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1079, 0, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(763, 92);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Requisicao_Grupo
            // 
            this.textEdit_Requisicao_Grupo.Location = new System.Drawing.Point(331, 50);
            this.textEdit_Requisicao_Grupo.Name = "textEdit_Requisicao_Grupo";
            this.textEdit_Requisicao_Grupo.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Requisicao_Grupo.StyleController = this.layoutControl1;
            this.textEdit_Requisicao_Grupo.TabIndex = 7;
            // 
            // textEdit_Requisicao_Numero
            // 
            this.textEdit_Requisicao_Numero.Location = new System.Drawing.Point(331, 26);
            this.textEdit_Requisicao_Numero.Name = "textEdit_Requisicao_Numero";
            this.textEdit_Requisicao_Numero.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Requisicao_Numero.StyleController = this.layoutControl1;
            this.textEdit_Requisicao_Numero.TabIndex = 6;
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(5, 26);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(231, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(763, 92);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(436, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(327, 92);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(241, 74);
            this.layoutControlGroup1.Text = "Emissão";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixPeriodo_Emissao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(235, 47);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(235, 47);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(235, 47);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(241, 18);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(241, 75);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(195, 17);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(241, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(195, 75);
            this.layoutControlGroup2.Text = "Requisição de Origem";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Requisicao_Numero;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(189, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Nº Requisição:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Requisicao_Grupo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem3.Text = "Nº Lote/Grupo:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(73, 13);
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(862, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(493, 2);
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
            this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Icone});
            this.gridControl_Sintetico.Size = new System.Drawing.Size(862, 353);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Situação";
            this.gridColumn8.ColumnEdit = this.repositoryItemImageComboBox_Icone;
            this.gridColumn8.FieldName = "Situacao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 120;
            // 
            // repositoryItemImageComboBox_Icone
            // 
            this.repositoryItemImageComboBox_Icone.AutoHeight = false;
            this.repositoryItemImageComboBox_Icone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Icone.Name = "repositoryItemImageComboBox_Icone";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "ctonl_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 50;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Emissão";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "ctonl_emissao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Número";
            this.gridColumn2.FieldName = "ctonl_numero";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 85;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Objetivo";
            this.gridColumn4.FieldName = "ctonl_objetivo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 56;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Observações";
            this.gridColumn7.FieldName = "ctonl_observacoes";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 36;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Início";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "ctonl_inicio";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Fim";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "ctonl_fim";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 7;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "Cancelamento";
            this.gridColumn9.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn9.FieldName = "ctonl_cancelamento";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 120;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Usuário Criador";
            this.gridColumn10.FieldName = "cuse_desc";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn10.Width = 150;
            // 
            // imageList_Icone
            // 
            this.imageList_Icone.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_Icone.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Icone.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("fieldheaderspivottable", "image://svgimages/spreadsheet/fieldheaderspivottable.svg");
            this.svgImageCollection.Add("vermelho", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.vermelho"))));
            this.svgImageCollection.Add("amarelo", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.amarelo"))));
            this.svgImageCollection.Add("verde", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.verde"))));
            this.svgImageCollection.Add("cinza", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.cinza"))));
            this.svgImageCollection.Add("security_stop", "image://svgimages/icon builder/security_stop.svg");
            this.svgImageCollection.Add("deferred", "image://svgimages/outlook inspired/deferred.svg");
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(40, 6);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(355, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 44;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(7, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 45;
            this.labelControl1.Text = "Filial:";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Filial";
            this.gridColumn11.FieldName = "site_desc";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // uscManutencao_Cotacao_Online_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Cotacao_Online_Sintetico";
            this.Size = new System.Drawing.Size(862, 485);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Requisicao_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Requisicao_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Icone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
