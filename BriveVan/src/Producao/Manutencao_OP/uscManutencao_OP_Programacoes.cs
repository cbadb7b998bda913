/*
 * Shows the scheduled runs (programações) of production orders in a read-only DevExpress grid,
 * with a host-supplied filter control docked above it and ribbon buttons that act on the focused
 * or checked rows. Carregar and Recarregar_Grid raise CALTARIX_Atualizar_Grid to ask the host for
 * data. The public Atualizar_Grid binds a Manutencao_OP_Programacoes result, restores focus by
 * programação ID and records which optional column groups (costs, lot, last apontamento) were
 * calculated. Groups that were not calculated are marked pending: their cells show "?" and
 * sorting, grouping and filtering on them are turned off. Focus and selection changes rerun
 * Gerenciar_Ribbon, so button states follow the current rows. Criar_Ribbon must be called to
 * create the buttons that Gerenciar_Ribbon later looks up by name.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ordem_Producao;
using System;
using System.Collections.Generic;
using System.Linq;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtRibbonControl;
using static BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;

namespace BriveVan.Producao.Manutencao_OP
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_OP_Programacoes : System.Windows.Forms.UserControl
    {
        #region Atributos

        /// <summary>
        /// Last result passed to Atualizar_Grid. Its Itens collection is the grid's DataSource, and
        /// its Calcular_ flags decide which optional groups count as filled.
        /// </summary>
        private Manutencao_OP_Programacoes myProgramacoes;
        /// <summary>
        /// Backing field for CALTARIX_Filtro. Inicializar_Componentes dereferences it without a
        /// null check, so it must be set before the first Carregar.
        /// </summary>
        private uscManutencao_OP_Filtro myCALTARIX_Filtro;
        /// <summary>
        /// Must stay a valid GUID string, or Guid.Parse in Inicializar_Componentes throws. It
        /// identifies this grid's layouts for CALTARIX_Carregar_Layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "B2D84F61-7C3A-4E95-8F10-5A6E3C9D7B24";
        /// <summary>
        /// Ribbon that owns the page given to Criar_Ribbon. Gerenciar_Ribbon finds buttons by name
        /// through it. Gerenciar_Ribbon also runs from grid events that can fire before
        /// Criar_Ribbon, and its try/catch covers lookups made while this field is still null.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set only after the first Carregar has both initialized and raised the refresh event. If
        /// either step throws, it stays false, and the next Carregar runs Inicializar_Componentes
        /// again.
        /// </summary>
        private bool myCarregado;

        // Texto exibido nas colunas calculadas sob demanda que ainda nao foram preenchidas.
        private const string myDica_Coluna_Pendente = "Coluna calculada sob demanda e ainda não preenchida. Atualize o grid com ela visível para calcular.";

        //Sinalizadores de preenchimento das colunas opcionais.
        private bool myCustos_Calculado;
        /// <summary>
        /// Like myCustos_Calculado, written only in Atualizar_Grid, here from Calcular_Lote. While
        /// false, both lot columns display "?" and cannot be sorted, grouped or filtered.
        /// </summary>
        private bool myLote_Calculado;
        /// <summary>
        /// Copied from Calcular_Ultimo_Apontamento in each Atualizar_Grid call. While false, the
        /// single last-apontamento column is pending.
        /// </summary>
        private bool myUltimo_Apontamento_Calculado;

        // Colunas de cada grupamento opcional, usadas para controlar a exibição e o estado de preenchimento.
        private static readonly string[] myColunas_Custos = new string[]
        {
            "GridCol_Custo_MP_Total", "GridCol_Custo_MP_Unit", "GridCol_Custo_MP_Kg",
            "GridCol_Custo_PA_Total", "GridCol_Custo_PA_Unit", "GridCol_Custo_PA_Kg"
        };
        /// <summary>
        /// Entries must equal the FieldName values set on the designer columns.
        /// Ajustar_Coluna_Pendente skips names the view cannot resolve, and Coluna_Pendente
        /// compares them against e.Column.FieldName.
        /// </summary>
        private static readonly string[] myColunas_Lote = new string[]
        {
            "GridCol_Lote", "GridCol_Qtde_Lote"
        };
        /// <summary>
        /// A one-element group, kept as an array so the same helpers handle all three groups.
        /// </summary>
        private static readonly string[] myColunas_Ultimo_Apontamento = new string[]
        {
            "GridCol_Ultimo_Apontamento"
        };

        // Estado original de cada coluna (Ordenar, Agrupar, Filtrar, Auto_Filtro e Dica), restaurado ao final.
        private Dictionary<string, Opcoes_Coluna> myOpcoes_Originais = new Dictionary<string, Opcoes_Coluna>();

        /// <summary>
        /// Snapshot of one column's options, taken the first time Ajustar_Coluna_Pendente sees that
        /// column. Restoring from it undoes the pending lock without losing what the designer or a
        /// loaded layout had set.
        /// </summary>
        private class Opcoes_Coluna
        {
            /// <summary>
            /// DefaultBoolean, matching the type of OptionsColumn.AllowSort and AllowGroup, so that
            /// Default is restored exactly rather than collapsed to true or false.
            /// </summary>
            public DevExpress.Utils.DefaultBoolean Ordenar;
            public DevExpress.Utils.DefaultBoolean Agrupar;
            public bool Filtrar;
            public bool Auto_Filtro;
            /// <summary>
            /// ToolTip the column had before the pending-column tip replaced it. It may be null or
            /// empty, and it is restored as it was.
            /// </summary>
            public string Dica;
        }
        #endregion
        #region Propriedades

        /// <summary>
        /// Exposes the grid's progress panel as a busy flag. Setting true starts the panel, setting
        /// false hides it, and reading asks the grid whether it is currently showing.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Programacoes.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Programacoes.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Programacoes.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        /// <summary>
        /// Setting a value replaces whatever control is docked in the top panel and fills that
        /// panel with the new one. Setting null empties the panel and clears the field.
        /// </summary>
        public uscManutencao_OP_Filtro CALTARIX_Filtro
        {
            get { return myCALTARIX_Filtro; }
            set
            {
                if (value == null)
                {
                    myCALTARIX_Filtro = null;
                    // Controls.Clear only detaches the previous filter control from the panel. It
                    // is not disposed here.
                    xtraUserControl_Filtros.Controls.Clear();
                }
                else
                {
                    myCALTARIX_Filtro = value;
                    myCALTARIX_Filtro.Dock = System.Windows.Forms.DockStyle.Fill;
                    xtraUserControl_Filtros.Controls.Clear();
                    xtraUserControl_Filtros.Controls.Add(myCALTARIX_Filtro);
                }
            }
        }

        // Indica se o grupamento opcional esta exposto (marcado) em alguma das suas colunas.
        public bool CALTARIX_Exibindo_Custos { get { return Alguma_Coluna_Visivel(myColunas_Custos); } }
        /// <summary>
        /// Reflects column visibility, not calculation. A group can be visible and still pending
        /// until the host reloads with the matching Calcular_ flag set.
        /// </summary>
        public bool CALTARIX_Exibindo_Lote { get { return Alguma_Coluna_Visivel(myColunas_Lote); } }
        public bool CALTARIX_Exibindo_Ultimo_Apontamento { get { return Alguma_Coluna_Visivel(myColunas_Ultimo_Apontamento); } }
        #endregion
        #region Eventos

        /// <summary>
        /// Raised with empty arguments by Carregar, and by Recarregar_Grid with ID_Item_Selecionado
        /// set to the focused programação ID as a string. This control does nothing more after
        /// raising it; any reload depends on the subscriber calling Atualizar_Grid.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        #endregion
        #region Construtor

        /// <summary>
        /// Wiring is done here rather than in Criar_Ribbon, so grid focus, selection and report
        /// events are handled even if the ribbon is built later or not at all.
        /// </summary>
        public uscManutencao_OP_Programacoes()
        {
            InitializeComponent();

            // Recalcula o estado dos botões assim que o foco/seleção do grid muda,
            // sem depender da montagem do MenuRibbon (que pode ocorrer depois do Carregar).
            gridView_Programacoes.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            // Checkbox selection changes the key list Gerenciar_Ribbon counts, so it must be
            // tracked along with focus changes.
            gridView_Programacoes.SelectionChanged += (s, e) => Gerenciar_Ribbon();

            // The report component raises one of these three events for each print mode. Each
            // handler builds the OP key lists from the current grid rows.
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey;
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += CaltarixCustomRPT_CALTARIX_Imprimir_Modo_MultiKey;
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_Procedure += CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure;

            // Colunas opcionais ainda nao preenchidas exibem "?" no lugar do valor.
            gridView_Programacoes.CustomColumnDisplayText += (s, e) =>
            {
                // Only the shown text changes; the bound values stay in the row. Sorting, grouping
                // or filtering would still act on those hidden values, which is why
                // Ajustar_Coluna_Pendente disables them for pending columns.
                if (e.Column != null && Coluna_Pendente(e.Column.FieldName)) e.DisplayText = "?";
            };
        }
        #endregion
        #region Metodos

        /// <summary>
        /// Points the filter panel's grid options at this grid and loads the saved layouts for the
        /// logged user. It is called only from the first Carregar and throws if CALTARIX_Filtro is
        /// null.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The filter control's grid-options bar is attached to this view first, so the button
            // flags and layouts that follow apply to this grid.
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_GridView_Controlado = gridView_Programacoes;
            // The column chooser, expand, collapse, export and print buttons are shown. The mark,
            // unmark, edit and process buttons are hidden.
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // Layouts are requested with this grid's fixed identifier and the logged user, so the
            // saved layouts for this screen are loaded before the first data binding.
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Carregar_Layouts
            (
                Guid.Parse(myGrid_Layout_ID),
                Util.Logon.Usuario_Logado
            );

            // Read-only grid with checkbox selection, auto-filter row, search panel, grouping
            // panel and footer. The checked rows are what CALTARIX_Pegar_Chaves returns to
            // Gerenciar_Ribbon, Consumo por Rateio and the print handlers.
            GridView_Atributos objAtributos = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Programacoes, objAtributos);

            // With no data yet, this disables every row-dependent button that the ribbon already
            // has.
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// The first call also configures the grid and loads layouts, which requires
        /// CALTARIX_Filtro to be set already. Every call then asks the host to fill the grid
        /// through CALTARIX_Atualizar_Grid. With no subscriber, nothing is loaded.
        /// </summary>
        public void Carregar()
        {
            // Initialization runs once per control, before the first request for data, so layouts
            // and grid options are in place when the host binds rows.
            if (!myCarregado) Inicializar_Componentes();

            // Null-conditional raise: with no subscriber, Carregar only initializes and the grid
            // stays empty.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());

            myCarregado = true;
        }
        /// <summary>
        /// Binds a new result and keeps the user's place in the grid. Pass int.MinValue to reuse
        /// the currently focused programação ID, or a value of 0 or less to skip refocusing.
        /// </summary>
        public void Atualizar_Grid(Manutencao_OP_Programacoes objProgramacoes, int iID_Item_Selecionado)
        {
            // The focused ID must be read before DataSource is replaced, because the row handle
            // would then point into the new data. For example, if the focused row has ID 57 and
            // the caller passes int.MinValue, the code searches for 57 after binding.
            if (iID_Item_Selecionado == int.MinValue &&
                gridView_Programacoes.FocusedRowHandle >= 0)
            {
                iID_Item_Selecionado = Convert.ToInt32(gridView_Programacoes.GetFocusedRowCellValue("GridCol_ID_Programacao"));
            }

            // Flags are copied before binding so that the first CustomColumnDisplayText pass on
            // the new rows already sees the new pending state.
            myProgramacoes = objProgramacoes;

            myCustos_Calculado = myProgramacoes.Calcular_Custos;
            myLote_Calculado = myProgramacoes.Calcular_Lote;
            myUltimo_Apontamento_Calculado = myProgramacoes.Calcular_Ultimo_Apontamento;

            // Pending columns are ungrouped, unsorted and unfiltered before the data arrives, so
            // the new rows are never ordered by values shown as "?".
            Ajustar_Colunas_Pendentes();

            gridControl_Programacoes.DataSource = myProgramacoes.Itens;

            // Linear search by GridCol_ID_Programacao that stops at the first match. If no row
            // matches, for example because the row is now filtered out, focus stays where binding
            // left it.
            if (iID_Item_Selecionado > 0)
            {
                for (int i = 0; i < gridView_Programacoes.RowCount; i++)
                {
                    if (Convert.ToInt32(gridView_Programacoes.GetRowCellValue(i, "GridCol_ID_Programacao")) == iID_Item_Selecionado)
                    {
                        gridView_Programacoes.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The new rows and focus can change which actions apply, so the button states are
            // recomputed.
            Gerenciar_Ribbon();
        }
        //Verifica se existe alguma coluna do grupamento atualmente exibida (marcada) no grid.
        private bool Alguma_Coluna_Visivel(string[] colunas)
        {
            // Returns true as soon as one column in the group is visible. For example, if only
            // Custo PA/Kg is shown, CALTARIX_Exibindo_Custos is true.
            foreach (string sColuna in colunas)
            {
                DevExpress.XtraGrid.Columns.GridColumn objColuna = gridView_Programacoes.Columns[sColuna];

                if (objColuna != null && objColuna.Visible) return true;
            }
            return false;
        }
        //Indica se a coluna pertence a um grupamento opcional ainda nao preenchido.
        private bool Coluna_Pendente(string sCampo)
        {
            // Checks each group in turn: a field is pending only if it belongs to a group whose
            // flag is false. With myLote_Calculado false, "GridCol_Lote" gives true, while
            // "GridCol_Tipo" gives false because it is in no group.
            if (!myCustos_Calculado && Array.IndexOf(myColunas_Custos, sCampo) >= 0) return true;
            if (!myLote_Calculado && Array.IndexOf(myColunas_Lote, sCampo) >= 0) return true;
            if (!myUltimo_Apontamento_Calculado && Array.IndexOf(myColunas_Ultimo_Apontamento, sCampo) >= 0) return true;
            return false;
        }
        //Aplica ou desfaz o estado pendente de cada coluna opcional (estado inativo na leitura + dica de ajuda).
        private void Ajustar_Colunas_Pendentes()
        {
            // Runs on every Atualizar_Grid. A group calculated in one load but not in the next
            // goes back to pending, and one now calculated is unlocked.
            foreach (string sCampo in myColunas_Custos)
            {
                Ajustar_Coluna_Pendente(sCampo, !myCustos_Calculado);
            }
            foreach (string sCampo in myColunas_Lote)
            {
                Ajustar_Coluna_Pendente(sCampo, !myLote_Calculado);
            }
            foreach (string sCampo in myColunas_Ultimo_Apontamento)
            {
                Ajustar_Coluna_Pendente(sCampo, !myUltimo_Apontamento_Calculado);
            }
        }
        /// <summary>
        /// bPendente true locks the column and shows the pending tip. False restores the options
        /// saved in myOpcoes_Originais.
        /// </summary>
        private void Ajustar_Coluna_Pendente(string sCampo, bool bPendente)
        {
            DevExpress.XtraGrid.Columns.GridColumn objColuna = gridView_Programacoes.Columns[sCampo];

            // Names the view cannot resolve are skipped, so they get no snapshot and no lock.
            if (objColuna == null) return;

            // The snapshot is taken only once per field. A later call therefore never records the
            // locked state as the original, and restoring always returns to the options the column
            // had at its first adjustment.
            if (!myOpcoes_Originais.ContainsKey(sCampo))
            {
                myOpcoes_Originais[sCampo] = new Opcoes_Coluna()
                {
                    Ordenar = objColuna.OptionsColumn.AllowSort,
                    Agrupar = objColuna.OptionsColumn.AllowGroup,
                    Filtrar = objColuna.OptionsFilter.AllowFilter,
                    Auto_Filtro = objColuna.OptionsFilter.AllowAutoFilter,
                    Dica = objColuna.ToolTip
                };
            }

            if (bPendente)
            {
                // The group, sort and filter already applied are removed first. The Allow flags
                // set below only stop the user from adding new ones.
                if (objColuna.GroupIndex >= 0)
                {
                    objColuna.UnGroup();
                }
                if (objColuna.SortOrder != DevExpress.Data.ColumnSortOrder.None)
                {
                    objColuna.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                }
                objColuna.ClearFilter();

                objColuna.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                objColuna.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                objColuna.OptionsFilter.AllowFilter = false;
                objColuna.OptionsFilter.AllowAutoFilter = false;
                // The pending tip explains the "?" cells and says the column must be visible
                // during a refresh to be calculated.
                objColuna.ToolTip = myDica_Coluna_Pendente;
            }
            else
            {
                // The indexer cannot miss here, because the ContainsKey branch above stores a
                // snapshot for this field on the first call, whatever bPendente is.
                Opcoes_Coluna objOpcoes = myOpcoes_Originais[sCampo];

                objColuna.OptionsColumn.AllowSort = objOpcoes.Ordenar;
                objColuna.OptionsColumn.AllowGroup = objOpcoes.Agrupar;
                objColuna.OptionsFilter.AllowFilter = objOpcoes.Filtrar;
                objColuna.OptionsFilter.AllowAutoFilter = objOpcoes.Auto_Filtro;
                objColuna.ToolTip = objOpcoes.Dica;
            }
        }
        /// <summary>
        /// Returns null when no data row is focused (negative handle) or when the focused row is
        /// not a Manutencao_OP_Programacoes_GridCol. Every ribbon lambda checks this first.
        /// </summary>
        private BriveVan.Negocios.Producao.OP.Manutencao_OP_Programacoes_GridCol Linha_Focada()
        {
            if (gridView_Programacoes.FocusedRowHandle < 0) return null;
            return gridView_Programacoes.GetRow(gridView_Programacoes.FocusedRowHandle) as BriveVan.Negocios.Producao.OP.Manutencao_OP_Programacoes_GridCol;
        }
        /// <summary>
        /// Sets Enabled on each action button from two inputs: the number of checked programação
        /// IDs and the state of the focused row.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // An exception on any line leaves the buttons after that line with their previous
            // state, and the empty catch hides it.
            try
            {
                List<string> lstID_Programacao = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Programacoes, "GridCol_ID_Programacao", false);
                BriveVan.Negocios.Producao.OP.Manutencao_OP_Programacoes_GridCol objLinha = Linha_Focada();

                // A "single" action needs exactly one checked ID and a focused data row. The
                // action handlers then use the focused row, not the checked one.
                bool bUnica = lstID_Programacao.Count == 1 && objLinha != null;
                bool bBaixada = bUnica && objLinha.GridCol_Data_Conclusao.HasValue;
                // Worked case: one row checked and focused, no Data_Conclusao, and a type other
                // than Programacao_por_Romaneio. Baixar, Excluir, Apontamento, Dividir, Unir,
                // Editar Sequência, Mapa and Volumes are enabled. Cancelar Baixa, Detalhar
                // Romaneio, both Lote buttons and Cancelar Romaneio are disabled. Consumo por
                // Rateio needs only one or more checked IDs.
                bool bRomaneio = bUnica && objLinha.GridCol_Tipo_Int ==
                    Convert.ToInt32(BriveVan.Objetos.clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio);

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP", false)).Enabled = objLinha != null;

                //barSubItem_Atalhos: habilita quando ha uma linha focada
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atalhos_Produto", false)).Enabled = objLinha != null;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atalhos_Kardex", false)).Enabled = objLinha != null;

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Baixar", false)).Enabled = bUnica && !bBaixada && !bRomaneio;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar_Baixa", false)).Enabled = bBaixada;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false)).Enabled = bUnica;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar", false)).Enabled = bRomaneio;

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Ficha_Circulante", false)).Enabled = objLinha != null;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Apontamento", false)).Enabled = bUnica;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lote_Fabricado", false)).Enabled = bBaixada && !bRomaneio;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lote_Componentes", false)).Enabled = bBaixada && !bRomaneio;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumo_Rateio", false)).Enabled = lstID_Programacao.Count >= 1;

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Dividir", false)).Enabled = bUnica;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Unir", false)).Enabled = bUnica;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Editar_Sequencia", false)).Enabled = bUnica && !bRomaneio;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Mapa", false)).Enabled = bUnica && !bRomaneio;
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar_Romaneio", false)).Enabled = bRomaneio;

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Volumes", false)).Enabled = bUnica;
            }
            catch { }
        }

        #endregion
        #region Ribbon

        /// <summary>
        /// Builds every ribbon group and button on the given page and keeps its Ribbon for later
        /// lookups. The button names passed here must match the ones Gerenciar_Ribbon searches for,
        /// or their state will never change.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_OP = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Ordem de Produção", "ribbonPageGroup_OP");
            objRibbonPageGroup_OP.Tag = "##";

            // Needs only a focused row; Gerenciar_Ribbon enables it whenever Linha_Focada is not
            // null.
            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar_OP = objRibbonPageGroup_OP.CALTARIX_Criar_Botao("Detalhar OP", "barButtonItem_Detalhar_OP", Icones_16.Detalhar, Icones_32.Detalhar, null, true, false);
            objBotao_Detalhar_OP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhar_OP_ItemClick);

            // The print buttons come from caltarixCustomRPT and raise the three Imprimir_Modo
            // events wired in the constructor. They are registered under the type name of
            // uscManutencao_OP_Sintetico, not of this control.
            caltarixCustomRPT.Criar_Botoes(objRibbonPageGroup_OP, typeof(uscManutencao_OP_Sintetico).FullName, "Imprimir OP");

            DevExpress.XtraBars.BarButtonItem objBotao_Cadastro_Produto = objRibbonPageGroup_OP.CALTARIX_Criar_Botao("Cadastro de Produto do Item Fabricado", "barButtonItem_Atalhos_Produto", Icones_16.Vazio, Icones_32.Vazio);
            // Each shortcut reads Linha_Focada again when clicked, so it opens the product of
            // whatever row has focus at that moment.
            objBotao_Cadastro_Produto.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(Linha_Focada().GridCol_Produto_Pkey);
            };
            DevExpress.XtraBars.BarButtonItem objBotao_Ficha_Kardex = objRibbonPageGroup_OP.CALTARIX_Criar_Botao("Ficha Kardex do Item Fabricado", "barButtonItem_Atalhos_Kardex", Icones_16.Vazio, Icones_32.Vazio);
            objBotao_Ficha_Kardex.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                Util.Navegacao_Rapida.Abrir_Ficha_Kardex(Linha_Focada().GridCol_Produto_Pkey);
            };

            // The two shortcut buttons are created through the group and then added to this
            // dropdown.
            DevExpress.XtraBars.BarSubItem objBotao_Atalhos = objRibbonPageGroup_OP.CALTARIX_Criar_BarSubItem("Navegação Rápida", "barSubItem_Atalhos", svgImageCollection["hyperlink"]);
            objBotao_Atalhos.AddItem(objBotao_Cadastro_Produto);
            objBotao_Atalhos.AddItem(objBotao_Ficha_Kardex);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Prog = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Programação", "ribbonPageGroup_Programacao");
            objRibbonPageGroup_Prog.Tag = "##";

            // Each Acoes call here returns whether something changed. Only a true result triggers
            // Recarregar_Grid, which keeps the focused programação.
            DevExpress.XtraBars.BarButtonItem objBotao_Baixar = objRibbonPageGroup_Prog.CALTARIX_Criar_Botao("Baixar Programação", "barButtonItem_Baixar", svgImageCollection["baixar"], null, true, false);
            objBotao_Baixar.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Baixar(Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Pkey_Programacao)) Recarregar_Grid();
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Cancelar_Baixa = objRibbonPageGroup_Prog.CALTARIX_Criar_Botao("Cancelar Baixa", "barButtonItem_Cancelar_Baixa", svgImageCollection["cancelar_baixa"], null, true, false);
            objBotao_Cancelar_Baixa.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Cancelar_Baixa(Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Pkey_Programacao)) Recarregar_Grid();
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = objRibbonPageGroup_Prog.CALTARIX_Criar_Botao("Excluir Programação", "barButtonItem_Excluir", Icones_16.Excluir, Icones_32.Excluir, null, true, false);
            objBotao_Excluir.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Excluir(Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Pkey_Programacao)) Recarregar_Grid();
            };

            // Opens the romaneio detail and does not reload the grid afterwards.
            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar_Rom = objRibbonPageGroup_Prog.CALTARIX_Criar_Botao("Detalhar Romaneio", "barButtonItem_Detalhar", Icones_16.Detalhar, Icones_32.Detalhar, null, true, false);
            objBotao_Detalhar_Rom.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                clsOrdem_Producao_Programacao_Acoes.Detalhar_Romaneio(Linha_Focada().GridCol_Pkey_Programacao);
            };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Prod = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Programação - Produção", "ribbonPageGroup_Programacao_Producao");
            objRibbonPageGroup_Prod.Tag = "##";

            // Ficha Circulante is the only action in this group keyed by both the OP and the
            // programação Pkey. A true result reloads the grid.
            DevExpress.XtraBars.BarButtonItem objBotao_Ficha_Circulante = objRibbonPageGroup_Prod.CALTARIX_Criar_Botao("Ficha Circulante", "barButtonItem_Ficha_Circulante", svgImageCollection["ficha_circulante"], null, true, false);
            objBotao_Ficha_Circulante.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Ficha_Circulante(Linha_Focada().GridCol_Pkey_OP, Linha_Focada().GridCol_Pkey_Programacao))
                    Recarregar_Grid();
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Apontamento = objRibbonPageGroup_Prod.CALTARIX_Criar_Botao("Apontamentos", "barButtonItem_Apontamento", svgImageCollection["bo_audit_changehistory"], null, true, false);
            // Opens the apontamentos dialog for the focused programação ID; the grid is not
            // refreshed afterwards.
            objBotao_Apontamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Apontamento_ItemClick);

            // Lot buttons are enabled only for concluded, non-romaneio rows and never reload the
            // grid.
            DevExpress.XtraBars.BarButtonItem objBotao_Lote_Pai = objRibbonPageGroup_Prod.CALTARIX_Criar_Botao("Lote do Item Fabricado", "barButtonItem_Lote_Fabricado", svgImageCollection["lote_fabricado"], null, true, false);
            objBotao_Lote_Pai.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                clsOrdem_Producao_Programacao_Acoes.Lote_Item_Fabricado(Linha_Focada().GridCol_Pkey_Programacao);
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Lote_Filho = objRibbonPageGroup_Prod.CALTARIX_Criar_Botao("Lote dos Componentes", "barButtonItem_Lote_Componentes", svgImageCollection["lote_componentes"], null, true, false);
            objBotao_Lote_Filho.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                clsOrdem_Producao_Programacao_Acoes.Lote_Componentes(Linha_Focada().GridCol_Pkey_Programacao);
            };

            // Acts on all checked rows, not only the focused one.
            DevExpress.XtraBars.BarButtonItem objBotao_Consumo_Rateio = objRibbonPageGroup_Prod.CALTARIX_Criar_Botao("Consumo por Rateio", "barButtonItem_Consumo_Rateio", CALTARIX.Resources.Icones_Chart_SVG._1516241_percent_rate_ten_thirty_icon, null, true, false);
            objBotao_Consumo_Rateio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Consumo_Rateio_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Ajustes = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Programação - Ajustes", "ribbonPageGroup_Programacao_Ajustes");
            objRibbonPageGroup_Ajustes.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Dividir = objRibbonPageGroup_Ajustes.CALTARIX_Criar_Botao("Dividir Programação", "barButtonItem_Dividir", Icones_16.Dividir_1, Icones_32.Dividir_1, null, false, false);
            objBotao_Dividir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Dividir_ItemClick);

            DevExpress.XtraBars.BarButtonItem objBotao_Unir = objRibbonPageGroup_Ajustes.CALTARIX_Criar_Botao("Unir Programações", "barButtonItem_Unir", Icones_16.Dividir_1, Icones_32.Dividir_1, null, false, false);
            objBotao_Unir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Unir_ItemClick);

            // Besides the keys, it passes this control's full type name plus ".Editar_Sequencia()"
            // as a string identifying the caller.
            DevExpress.XtraBars.BarButtonItem objBotao_Editar_Sequencia = objRibbonPageGroup_Ajustes.CALTARIX_Criar_Botao("Editar Identificação de Sequência", "barButtonItem_Editar_Sequencia", Icones_16.Vazio, Icones_32.Vazio);
            objBotao_Editar_Sequencia.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Editar_Sequencia
                    (Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Pkey_Programacao,
                    this.GetType().FullName + ".Editar_Sequencia()")) Recarregar_Grid();
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Mapa = objRibbonPageGroup_Ajustes.CALTARIX_Criar_Botao("Mapa de Unidades Vinculado", "barButtonItem_Mapa", Icones_16.Vazio, Icones_32.Vazio);
            objBotao_Mapa.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                // Passes the focused row's OP ID, programação ID and scheduled quantity, with this
                // control as the last argument. The grid is not reloaded here.
                clsOrdem_Producao_Programacao_Acoes.Vincular_Mapa(
                    Linha_Focada().GridCol_ID_OP,
                    Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Qtde_Programada, this);
            };

            DevExpress.XtraBars.BarButtonItem objBotao_Cancelar_Romaneio = objRibbonPageGroup_Ajustes.CALTARIX_Criar_Botao("Cancelar Romaneio de Embarque", "barButtonItem_Cancelar_Romaneio", Icones_16.Vazio, Icones_32.Vazio);
            objBotao_Cancelar_Romaneio.ItemClick += (s, e) =>
            {
                if (Linha_Focada() == null) return;
                if (clsOrdem_Producao_Programacao_Acoes.Cancelar_Romaneio(Linha_Focada().GridCol_ID_Programacao,
                    Linha_Focada().GridCol_Pkey_Programacao)) Recarregar_Grid();
            };

            // Dividir, Unir, Editar Sequência, Mapa and Cancelar Romaneio are placed in this
            // "Ajustes" dropdown after being created in the group.
            DevExpress.XtraBars.BarSubItem objBotao_Avancado = objRibbonPageGroup_Ajustes.CALTARIX_Criar_BarSubItem("Ajustes", "barSubItem_Ajustes", svgImageCollection["avancado"]);
            objBotao_Avancado.AddItem(objBotao_Dividir);
            objBotao_Avancado.AddItem(objBotao_Unir);
            objBotao_Avancado.AddItem(objBotao_Editar_Sequencia);
            objBotao_Avancado.AddItem(objBotao_Mapa);
            objBotao_Avancado.AddItem(objBotao_Cancelar_Romaneio);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Logistica = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Programação - Logística", "ribbonPageGroup_Logistica");
            objRibbonPageGroup_Logistica.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Volumes = objRibbonPageGroup_Logistica.CALTARIX_Criar_Botao("Informações de Despacho", "barButtonItem_Volumes", Icones_16.Caminhao_1, Icones_32.Caminhao_1, null, true, false);
            objBotao_Volumes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Despacho_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Runs after every named button exists, so the first lookup pass finds all of them.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Asks the host to reload while keeping the focused programação, passed as a string ID.
        /// With no focused row the ID is left unset.
        /// </summary>
        private void Recarregar_Grid()
        {
            var objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
            if (gridView_Programacoes.FocusedRowHandle >= 0)
            {
                objEventArgs.ID_Item_Selecionado =
                    gridView_Programacoes.GetFocusedRowCellValue("GridCol_ID_Programacao").ToString();
            }
            CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
        }

        // Chaves distintas de OP das linhas marcadas no Grid, para os relatorios.
        private List<string> Chaves_OP_Marcadas(string sCampo)
        {
            // Several programações can share one OP, so the keys are deduplicated. For example,
            // three checked rows from two OPs give two keys.
            return gridView_Programacoes.CALTARIX_Pegar_Chaves(sCampo, false).Distinct().ToList();
        }

        /// <summary>
        /// Cancels the print when no row has focus. Otherwise it passes the focused row's OP Pkey
        /// together with the distinct OP Pkeys of the checked rows.
        /// </summary>
        private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey(object sender, BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            if (Linha_Focada() == null)
            {
                e.Cancelar = true;
                return;
            }
            UtilProducao.Imprimir_OP_Modo_SingleKey(e, Linha_Focada().GridCol_Pkey_OP, Chaves_OP_Marcadas("GridCol_Pkey_OP"));
        }
        /// <summary>
        /// MultiKey and Procedure modes work from the distinct OP IDs of the checked rows, not from
        /// their Pkeys.
        /// </summary>
        private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_MultiKey(object sender, BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            UtilProducao.Imprimir_OP_Modo_MultiKey(e, Chaves_OP_Marcadas("GridCol_ID_OP"));
        }
        private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure(object sender, BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            UtilProducao.Imprimir_OP_Modo_Procedure(e, Chaves_OP_Marcadas("GridCol_ID_OP"));
        }
        //Detalhes por OP
        private void ObjBotao_Detalhar_OP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the full OP form for the focused row's OP. The busy indicator covers only the
            // form's loading, and the grid is always reloaded after the dialog closes, whatever
            // the result.
            if (Linha_Focada() == null) return;

            Util.Trabalho.Iniciar(true);

            // Only the ID is set before frmOrdem_Producao.Carregar receives the object.
            clsOrdem_Producao objOrdem_Producao = new clsOrdem_Producao(null);
            objOrdem_Producao.ID = Linha_Focada().GridCol_ID_OP;

            Ordem_Producao.frmOrdem_Producao objForm = new Ordem_Producao.frmOrdem_Producao(true);

            objForm.Carregar(objOrdem_Producao);

            Util.Trabalho.Descansar();

            objForm.ShowDialog();

            Recarregar_Grid();
        }
        //Botão de Apontamentos da Programacao
        private void ObjBotao_Apontamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reads the ID straight from the focused row handle instead of Linha_Focada. The grid
            // is not reloaded after the dialog closes.
            if (gridView_Programacoes.FocusedRowHandle < 0) return;

            clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(null);
            objProgramacao.ID = Convert.ToInt32(gridView_Programacoes.GetFocusedRowCellValue("GridCol_ID_Programacao"));

            BriveVan.Producao.Manutencao_OP.frmOP_Apontamentos objForm = new BriveVan.Producao.Manutencao_OP.frmOP_Apontamentos(objProgramacao, true);

            objForm.ShowDialog();
        }
        //Botão de Juncao de Programacao
        private void ObjBotao_Unir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Junction is loaded from the focused row's OP Pkey. Carregar returns an Exception
            // instead of throwing; on error the dialog is not shown and the error goes to
            // Util.Erros.
            if (gridView_Programacoes.FocusedRowHandle < 0) return;

            clsOrdem_Producao objOrdem_Producao = new clsOrdem_Producao(null);
            objOrdem_Producao.Pkey = gridView_Programacoes.GetFocusedRowCellValue("GridCol_Pkey_OP").ToString();

            frmProgramacao_Juncao objForm = new frmProgramacao_Juncao();

            Exception objErro = objForm.Carregar(objOrdem_Producao);

            if (objErro == null)
            {
                if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The grid is reloaded only if the dialog returns OK.
                    Recarregar_Grid();
                }
            }
            else
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }
        private void ObjBotao_Consumo_Rateio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Collects every checked programação ID, not only the focused one. With none checked,
            // the method returns before the busy indicator starts.
            List<string> lstID_Programacao = gridView_Programacoes.CALTARIX_Pegar_Chaves("GridCol_ID_Programacao", false);

            if (lstID_Programacao.Count == 0) return;

            Util.Trabalho.Iniciar(true);

            List<clsOrdem_Producao_Programacao> lstProgramacoes = new List<clsOrdem_Producao_Programacao>();
            // Each string key is converted to int and wrapped in a programação object holding only
            // its ID. For example, checked IDs "12" and "15" give two objects.
            foreach (string sID in lstID_Programacao)
            {
                clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(null);
                objProgramacao.ID = Convert.ToInt32(sID);
                lstProgramacoes.Add(objProgramacao);
            }

            frmConsumo_Rateio objForm = new frmConsumo_Rateio();

            objForm.Carregar(lstProgramacoes);

            // The busy indicator is stopped before the modal dialog opens. The grid is not
            // reloaded afterwards.
            Util.Trabalho.Descansar();
            objForm.ShowDialog();
        }
        //Botão de Divisão de Programacao
        private void ObjBotao_Dividir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same flow as Unir, but the dialog is loaded from the focused programação ID. The
            // grid is reloaded only if the dialog returns OK.
            if (gridView_Programacoes.FocusedRowHandle < 0) return;

            clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(null);
            objProgramacao.ID = Convert.ToInt32(gridView_Programacoes.GetFocusedRowCellValue("GridCol_ID_Programacao"));

            frmProgramacao_Divisao objForm = new frmProgramacao_Divisao();

            // A non-null result means loading failed; the dialog is then skipped.
            Exception objErro = objForm.Carregar(objProgramacao);

            if (objErro == null)
            {
                if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Recarregar_Grid();
                }
            }
            else
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }
        //Botão de Despacho
        private void ObjBotao_Despacho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the dispatch (volumes) form for the focused programação ID. It is loaded under
            // the busy indicator and shown modally without reloading the grid.
            if (gridView_Programacoes.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            frmManutencao_OP_Programacao_Volume objForm =
                new frmManutencao_OP_Programacao_Volume
                {
                    Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null)
                    {
                        ID = Convert.ToInt32(gridView_Programacoes.GetFocusedRowCellValue("GridCol_ID_Programacao")),
                    }
                };
            objForm.Carregar();

            Util.Trabalho.Descansar();

            objForm.ShowDialog();
        }
        #endregion
    }
}
