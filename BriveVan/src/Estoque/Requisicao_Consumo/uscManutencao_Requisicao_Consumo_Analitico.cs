/*
 * Lists consumption requisition items in a read-only DevExpress grid loaded from a stored
 * procedure whose parameters come from a shared filter control. The host assigns the filter, calls
 * Carregar for one-time grid setup, Carregar_Filtro to place the filter and Criar_Ribbon to bind
 * the ribbon actions, then calls Atualizar_Grid to fetch rows. Grid events and every reload pass
 * the marked requisition ids to the shared action class, which manages the ribbon. Double-click
 * and the ribbon's refresh callback both reload the grid and then put focus back on the
 * requisition that was focused before.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    /// <summary>
    /// Grid screen for consumption requisitions, one row per item. The host must assign
    /// CALTARIX_Componente_Filtro before calling Carregar, Carregar_Filtro or Atualizar_Grid,
    /// because all three read myFiltro without a null check.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Requisicao_Consumo_Analitico : UserControl
    {
        #region Variáveis Globais
        /// <summary>
        /// Kept as text and parsed with Guid.Parse during first load, so it must stay a valid GUID
        /// string or Inicializar_Componentes throws.
        /// </summary>
        const string myGrid_Layout_ID = "A79113CB-809A-4E97-908B-480B684153BB";
        /// <summary>
        /// The filter builds the command from this name. The procedure's first result table must
        /// expose the FieldNames the designer columns bind to, above all rqcsm_id, which focusing
        /// and marking read.
        /// </summary>
        const string myNome_Stored_Procedure = "sp_uscManutencao_Requisicao_Consumo_Analitico_Atualizar_Grid";

        /// <summary>
        /// Assigned only in Criar_Ribbon, so until that call Gerenciar_Ribbon hands null to the
        /// action class.
        /// </summary>
        RibbonControl myRibbonControl;
        uscManutencao_Requisicao_Consumo_Filtro myFiltro;
        /// <summary>
        /// Never reset, so Inicializar_Componentes runs once per instance no matter how often
        /// Carregar is called.
        /// </summary>
        bool myCarregado = false;
        #endregion

        #region Construtores
        public uscManutencao_Requisicao_Consumo_Analitico()
        {
            // Must run before the event subscriptions below, because gridView_Analitico is created
            // inside it.
            InitializeComponent();

            gridView_Analitico.DoubleClick += (s, e) =>
            {
                // Details returns true when the grid should reload. The focused id is read again
                // after the dialog closes, so the same requisition is refocused after the refresh.
                if (clsManutencao_Requisicao_Consumo_Acoes.Detalhes(Pegar_Focada()))
                    Atualizar_Grid(Pegar_Focada());
            };

            // Focus, selection and column filters all change which rows count as marked, so the
            // ribbon is re-evaluated on each of them.
            gridView_Analitico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Analitico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Analitico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }
        #endregion

        #region Inicializações
        /// <summary>
        /// The option bar shows the column, expand, collapse, export and print buttons. It hides
        /// mark, unmark, edit and process, because marking here goes through the view's checkbox
        /// selection enabled further down.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Analitico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Needs myFiltro already assigned, otherwise this throws on first load.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(myFiltro.CALTARIX_Container_Filtro);
            // Layouts are keyed by this fixed grid id plus the logged-on user. Changing
            // myGrid_Layout_ID orphans every layout users have already saved.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Runs after the designer settings, so where both set the same option (editable,
            // auto-filter row, footer), the values given here are applied last.
            gridView_Analitico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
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
                Exibir_Painel_Busca = true
            });
        }
        #endregion

        #region Processos da tela
        /// <summary>
        /// Loads no data. The grid stays empty until Atualizar_Grid is called.
        /// </summary>
        public void Carregar()
        {
            // Grid options and saved layouts are set up only once. Repeated calls just refresh the
            // ribbon state.
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Re-parents the shared filter control into this screen's filter panel, replacing whatever
        /// was there.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first leaves the panel holding only myFiltro, so repeated calls never stack
            // filter controls.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// The optional id is the requisition to refocus after the reload. The default empty string
        /// skips refocusing.
        /// </summary>
        public void Atualizar_Grid(string sRqcsm_id_Focar = "")
        {
            ConexaoSqlClient myConexaoPrincipal = null;

            try
            {
                // Paired with CALTARIX_Trabalho_Descansar in the finally block, which runs on
                // every exit path.
                gridControl_Analitico.CALTARIX_Trabalho_Iniciar();

                myConexaoPrincipal = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The command is rebuilt on each call, so the rows reflect the filter values at
                // the moment of the refresh.
                Stored_Procedure cmd = myFiltro.CALTARIX_Montar_Stored_Procedure(myNome_Stored_Procedure);

                // The results come back through the command itself, in its Retorno_DataSet, rather
                // than as a return value.
                myConexaoPrincipal.Carregar_Stored_Procedure(cmd);

                // Only the first result table of the procedure is bound. Any extra tables it
                // returns are ignored.
                gridControl_Analitico.DataSource = cmd.Retorno_DataSet.Tables[0];

                // Recomputes widths from the new rows on each reload, replacing the designer
                // widths such as 30.
                gridView_Analitico.BestFitColumns();

                // Refocus the row by requisition id after reloading. Several rows can share one
                // rqcsm_id (one per item), so the first visible match wins. If no row matches,
                // focus stays where the new data source left it.
                if (!string.IsNullOrWhiteSpace(sRqcsm_id_Focar))
                {
                    // Walks visible row handles in the view's current sort and filter order.
                    // Example: visible ids "7", "7", "9" with "9" requested gives FocusedRowHandle
                    // 2; with "7" requested it gives 0.
                    for (int i = 0; i < gridView_Analitico.RowCount; i++)
                    {
                        // Both sides are trimmed and compared as strings. This way an id that
                        // comes back with padding from the database still matches the one captured
                        // before the refresh.
                        if (System.Convert.ToString(gridView_Analitico.GetRowCellValue(i, "rqcsm_id")).Trim() == sRqcsm_id_Focar.Trim())
                        {
                            gridView_Analitico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                // Also called in finally, so on an error the grid is told to rest twice. The error
                // is handled here and not rethrown, so callers get no signal that the refresh
                // failed.
                gridControl_Analitico.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                // Close only a connection that actually opened. If the constructor or the filter
                // setup threw first, the connection is still null and is skipped.
                if (myConexaoPrincipal != null && myConexaoPrincipal.Estado_Conexao == ConnectionState.Open)
                    myConexaoPrincipal.Fechar();

                gridControl_Analitico.CALTARIX_Trabalho_Descansar();
                // Runs on success and on failure, so the ribbon always reflects the reloaded (or
                // unchanged) marked rows.
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Returns the rqcsm_id of the marked rows. The ribbon's enabled state and its batch
        /// actions depend on this list.
        /// </summary>
        private List<string> Pegar_Marcadas()
        {
            return gridView_Analitico.CALTARIX_Pegar_Chaves("rqcsm_id", false);
        }

        /// <summary>
        /// Returns an empty string when no data row has focus, including when a group or filter row
        /// handle (negative) is focused. Atualizar_Grid treats an empty string as "don't refocus".
        /// </summary>
        private string Pegar_Focada()
        {
            if (gridView_Analitico.FocusedRowHandle < 0)
                return string.Empty;

            // Convert.ToString turns a null or DBNull id into an empty string, which
            // Atualizar_Grid then treats as nothing to refocus.
            return System.Convert.ToString(gridView_Analitico.GetFocusedRowCellValue("rqcsm_id"));
        }

        private void Gerenciar_Ribbon()
        {
            // The marked list is rebuilt on each call, so the ribbon sees the selection as it is
            // after the triggering event.
            clsManutencao_Requisicao_Consumo_Acoes.Gerenciar_Ribbon(myRibbonControl, Pegar_Marcadas());
        }

        /// <summary>
        /// Call this before relying on ribbon state, since myRibbonControl is set only here.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon keeps delegates instead of snapshots, so its actions always read the
            // current marked and focused rows. Its refresh callback keeps the focused requisition
            // in view.
            myRibbonControl = clsManutencao_Requisicao_Consumo_Acoes.Criar_Ribbon(objRibbonPage, this, Pegar_Marcadas, Pegar_Focada, () => { Atualizar_Grid(Pegar_Focada()); });
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Write-only. The screen never creates its own filter and depends on the host to supply
        /// one before use.
        /// </summary>
        public uscManutencao_Requisicao_Consumo_Filtro CALTARIX_Componente_Filtro { set { myFiltro = value; } }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// base.Dispose also disposes child controls, so the filter control is disposed with this
        /// screen if it is still parented in xtraUserControl_Filtros.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Analitico;
        /// <summary>
        /// The Total_* columns carry footer Sum summaries formatted with {0:C2}, which uses the
        /// current culture's currency symbol.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Analitico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Departamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        /// <summary>
        /// Bound to rqcsm_id but given no VisibleIndex. GetRowCellValue reads it by field name, so
        /// focusing and refocusing work while it stays hidden.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Localizacao;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;

        /// <summary>
        /// The controls are added grid, options panel, then filter panel. WinForms docks in reverse
        /// add order, so the filter panel sits at the top, the options panel under it, and the grid
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Analitico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Departamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Localizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(709, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Analitico
            // 
            this.gridControl_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Analitico.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Analitico.MainView = this.gridView_Analitico;
            this.gridControl_Analitico.Name = "gridControl_Analitico";
            this.gridControl_Analitico.Size = new System.Drawing.Size(907, 324);
            this.gridControl_Analitico.TabIndex = 8;
            this.gridControl_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Analitico});
            // 
            // gridView_Analitico
            // 
            this.gridView_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn_Departamento,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn23,
            this.gridColumn17,
            this.gridColumn28,
            this.gridColumn35,
            this.gridColumn33,
            this.gridColumn29,
            this.gridColumn26,
            this.gridColumn30,
            this.gridColumn25,
            this.gridColumn31,
            this.gridColumn19,
            this.gridColumn40,
            this.gridColumn42,
            this.gridColumn41,
            this.gridColumn43,
            this.gridColumn32,
            this.gridColumn21,
            this.gridColumn24,
            this.gridColumn27,
            this.gridColumn22,
            this.gridColumn16,
            this.gridColumn36,
            this.gridColumn39,
            this.gridColumn_Localizacao});
            this.gridView_Analitico.GridControl = this.gridControl_Analitico;
            this.gridView_Analitico.Name = "gridView_Analitico";
            this.gridView_Analitico.OptionsBehavior.Editable = false;
            this.gridView_Analitico.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
            this.gridView_Analitico.OptionsView.ColumnAutoWidth = false;
            this.gridView_Analitico.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Analitico.OptionsView.ShowFooter = true;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Filial";
            this.gridColumn10.FieldName = "site_alia";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Requisição";
            this.gridColumn13.FieldName = "rqcsm_numero";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            this.gridColumn13.Width = 50;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Emissão";
            this.gridColumn14.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn14.FieldName = "rqcsm_data_emissao";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 2;
            this.gridColumn14.Width = 40;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Requisitor";
            this.gridColumn15.FieldName = "empl_desc";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 3;
            this.gridColumn15.Width = 81;
            // 
            // gridColumn_Departamento
            // 
            this.gridColumn_Departamento.Caption = "Departamento";
            this.gridColumn_Departamento.FieldName = "dept_desc";
            this.gridColumn_Departamento.Name = "gridColumn_Departamento";
            this.gridColumn_Departamento.Visible = true;
            this.gridColumn_Departamento.VisibleIndex = 4;
            this.gridColumn_Departamento.Width = 100;
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "Última Aprovação";
            this.gridColumn37.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn37.FieldName = "rqcsm_aprovacao_data";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 5;
            this.gridColumn37.Width = 79;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "Aprovador";
            this.gridColumn38.FieldName = "Aprovador";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 6;
            this.gridColumn38.Width = 131;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Código";
            this.gridColumn18.FieldName = "Codigo";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 7;
            this.gridColumn18.Width = 30;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Descrição";
            this.gridColumn20.FieldName = "Descricao";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 8;
            this.gridColumn20.Width = 30;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Família N3";
            this.gridColumn23.FieldName = "Familia_N3";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 9;
            this.gridColumn23.Width = 30;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Qtde";
            this.gridColumn17.FieldName = "Qtde";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 10;
            this.gridColumn17.Width = 30;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Unitário";
            this.gridColumn28.FieldName = "rcsit_unitario";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 11;
            this.gridColumn28.Width = 30;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Total Previsto";
            this.gridColumn35.FieldName = "Total_Previsto";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Previsto", "{0:C2}")});
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 12;
            this.gridColumn35.Width = 30;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "Qtde Pendente";
            this.gridColumn33.FieldName = "Qtde_Pendente";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 13;
            this.gridColumn33.Width = 30;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Total Pendente";
            this.gridColumn29.FieldName = "Total_Pendente";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Pendente", "{0:C2}")});
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 14;
            this.gridColumn29.Width = 30;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Qtde Aprovada";
            this.gridColumn26.FieldName = "rcsit_quantidade_aprovada";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 15;
            this.gridColumn26.Width = 30;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Total Aprovado";
            this.gridColumn30.FieldName = "Total_Aprovado";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Aprovado", "{0:C2}")});
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 16;
            this.gridColumn30.Width = 30;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Qtde Reprovada";
            this.gridColumn25.FieldName = "rcsit_quantidade_rejeitada";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 17;
            this.gridColumn25.Width = 30;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Total Reprovado";
            this.gridColumn31.FieldName = "Total_Rejeitado";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Rejeitado", "{0:C2}")});
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 18;
            this.gridColumn31.Width = 30;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn19.Caption = "Qtde Consumida";
            this.gridColumn19.FieldName = "Qtde_Consumida";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 19;
            this.gridColumn19.Width = 30;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "Custo Ult. Compra";
            this.gridColumn40.FieldName = "Custo_Ult_Compra";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 20;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "Total Consumido Ult. Compra";
            this.gridColumn42.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn42.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn42.FieldName = "Total_Consumido_Custo_Ult_Compra";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Consumido_Custo_Ult_Compra", "{0:C2}")});
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 21;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "Custo Reposição Atual";
            this.gridColumn41.FieldName = "prod_buy__pric";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 22;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "Total Consumido Custo Rep.";
            this.gridColumn43.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn43.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn43.FieldName = "Total_Consumido_Custo_Reposicao";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Consumido_Custo_Reposicao", "{0:C2}")});
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 23;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Custo";
            this.gridColumn32.FieldName = "Custo";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 24;
            this.gridColumn32.Width = 30;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn21.Caption = "Total Consumido";
            this.gridColumn21.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "Total_Consumido";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Consumido", "{0:C2}")});
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 25;
            this.gridColumn21.Width = 40;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Observações Item";
            this.gridColumn24.FieldName = "rcsit_observacoes";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Almoxarifado";
            this.gridColumn27.FieldName = "almx_desc";
            this.gridColumn27.Name = "gridColumn27";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "rqcsm_id";
            this.gridColumn22.FieldName = "rqcsm_id";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "rcsit_id";
            this.gridColumn16.FieldName = "rcsit_id";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "rcsit_prod_fkey";
            this.gridColumn36.FieldName = "rcsit_prod_fkey";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.Width = 30;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "Observações Requisição";
            this.gridColumn39.FieldName = "rqcsm_observacoes";
            this.gridColumn39.Name = "gridColumn39";
            // 
            // gridColumn_Localizacao
            // 
            this.gridColumn_Localizacao.Caption = "Localização";
            this.gridColumn_Localizacao.FieldName = "prod_localizacao";
            this.gridColumn_Localizacao.Name = "gridColumn_Localizacao";
            this.gridColumn_Localizacao.Width = 120;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(909, 96);
            this.xtraUserControl_Filtros.TabIndex = 1;
            // 
            // uscManutencao_Requisicao_Consumo_Analitico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Analitico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Requisicao_Consumo_Analitico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
