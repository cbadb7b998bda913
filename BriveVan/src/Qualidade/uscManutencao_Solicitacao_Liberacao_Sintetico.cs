// Written from its callers (frmManutencao_Solicitacao_Liberacao, clsManutencao_Solicitacao_Liberacao_Acoes and the print
// places that name it): no part holds the synthetic view of the billing-release requests. It is the request-level sibling
// of uscManutencao_Solicitacao_Liberacao_Analitico: one row per request (solbp_*), loaded by the shared filter panel's
// parameters through sp_uscManutencao_Solicitacao_Liberacao_Sintetico_Atualizar_Grid, with the same ribbon actions of
// clsManutencao_Solicitacao_Liberacao_Acoes. The labels are the items' labels (use 120, key solbi_id), read per marked
// request through sp_clsPedido_Venda_Solicitacao_Liberacao_Carregar_Itens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Qualidade
{
    /// <summary>
    /// Holds one row per request. The host must set CALTARIX_Componente_Filtro before calling
    /// Carregar, Carregar_Filtro or Atualizar_Grid, because all three use the filter panel.
    /// Criar_Ribbon supplies the ribbon that Gerenciar_Ribbon keeps in step with the selection.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Solicitacao_Liberacao_Sintetico : UserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes and passed with the logged user to
        /// load the grid's saved layouts, so it must stay a valid Guid string or that parse throws.
        /// </summary>
        private const string myGrid_Layout_ID = "5B0E8A47-2C3D-4F19-9E6A-1D7C24B8F035";
        /// <summary>
        /// Handed to the filter panel on every refresh, which builds the stored procedure with its
        /// own parameters.
        /// </summary>
        private const string myNome_Stored_Procedure = "sp_uscManutencao_Solicitacao_Liberacao_Sintetico_Atualizar_Grid";
        private const int cntUso_Etiqueta = 120;

        private readonly XtraUserControl xtraUserControl_Filtros = new XtraUserControl { Dock = DockStyle.Top, Height = 96 };
        private readonly PanelControl panelControl_Opcoes_Grid = new PanelControl { Dock = DockStyle.Top, Height = 36 };
        private readonly BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView { Dock = DockStyle.Right, Width = 198 };
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        /// <summary>
        /// Assigned in the constructor because it must be bound to gridControl_Sintetico, and a C#
        /// field initializer cannot refer to another instance field.
        /// </summary>
        private readonly GridView gridView_Sintetico;

        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so grid settings and layouts are applied once, however
        /// often the host calls Carregar again.
        /// </summary>
        private bool myCarregado;
        private uscManutencao_Solicitacao_Liberacao_Filtro myFiltro;
        private SvgImageCollection myImagens;

        public uscManutencao_Solicitacao_Liberacao_Filtro CALTARIX_Componente_Filtro { set { myFiltro = value; } }
        public SvgImageCollection CALTARIX_Imagens { set { myImagens = value; } }

        /// <summary>
        /// Doubles as the busy flag: Atualizar_Grid reads it to refuse a second refresh and
        /// switches the grid's progress panel on and off around the load.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_50);
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Solicitacao_Liberacao_Sintetico()
        {
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            // Field name and caption pairs. The first eight columns, Solicitação to Valor, are
            // shown in this order and the other six are loaded but hidden. For example, index 7
            // Valor gets VisibleIndex 7, while index 8 Vendedor gets -1.
            string[,] aColunas = {
                { "solbp_id", "Solicitação" }, { "selo_docu_numb", "Pedido" }, { "cust_alia", "Cliente" }, { "Situacao", "Situação" },
                { "solbp_data_solicitacao", "Solicitado Em" }, { "solbp_data_limite", "Data Limite" }, { "solbp_prioridade", "Prioridade" },
                { "Valor", "Valor" }, { "Vendedor", "Vendedor" }, { "invoi_numero", "Invoice" }, { "cust_stat", "UF" },
                { "solbp_situacao", "solbp_situacao" }, { "solbp_invoi_id", "solbp_invoi_id" }, { "solbp_selo_fkey", "solbp_selo_fkey" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Sintetico.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = i < 8, VisibleIndex = i < 8 ? i : -1 });

            // Any change of focus, marking or column filter recomputes the selection, and with it
            // the state of the ribbon actions.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            // Double click opens the detail of the focused request, passing an empty id when no
            // data row is focused. Only when Detalhar returns true is the grid reloaded, with that
            // request focused again.
            gridView_Sintetico.DoubleClick += (s, e) =>
            {
                string sSolbp_id = Pegar_Focada();
                if (clsManutencao_Solicitacao_Liberacao_Acoes.Detalhar(sSolbp_id)) Atualizar_Grid(sSolbp_id);
            };

            // The Fill grid is added before the Top panels so the panels take their strips first.
            // The filter host, added last, ends up topmost, then the options bar, and the grid
            // fills the rest.
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(xtraUserControl_Filtros);
        }

        private void Inicializar_Componentes()
        {
            // Needs myFiltro for the options bar's filter container, which is why it runs from
            // Carregar and not from the constructor.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(myFiltro.CALTARIX_Container_Filtro);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }

        public void Carregar()
        {
            // Only the first call initialises; every call recomputes the ribbon state.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
            Gerenciar_Ribbon();
        }

        public void Carregar_Filtro()
        {
            // Clearing first keeps a single child. Adding the shared filter panel here also takes
            // it from any previous parent, since a WinForms control has only one parent.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>Loads in the background, as the analytic view does; a refresh asked for while one runs is dropped.</summary>
        public async void Atualizar_Grid(string sSolbp_id_Focar = "")
        {
            // A refresh asked for while one runs returns here at once. The parameters are read
            // from the filter on the UI thread before the background work starts.
            if (CALTARIX_Trabalhando) return;
            Stored_Procedure objSP = myFiltro.CALTARIX_Montar_Stored_Procedure(myNome_Stored_Procedure);
            CALTARIX_Trabalhando = true;
            try
            {
                // Only the stored procedure call runs off the UI thread. It reports failure by
                // returning the exception, which is shown, and the load then ends with the
                // previous rows left in the grid.
                Exception exException = await Task.Run(() => clsManutencao_Solicitacao_Liberacao_Acoes.Carregar_Stored_Procedure(objSP));
                if (exException != null)
                {
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(exException, null);
                    return;
                }
                // Binding the first table replaces the rows. The loop then looks for the requested
                // id by trimmed text ("123 " matches "123") and stops at the first match. A blank
                // id skips the loop, and an id missing from the new rows leaves focus where
                // binding put it.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                for (int i = 0; i < gridView_Sintetico.RowCount && !string.IsNullOrWhiteSpace(sSolbp_id_Focar); i++)
                {
                    if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "solbp_id")).Trim() == sSolbp_id_Focar.Trim())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs even after the early return, so the busy flag is always cleared and the
                // ribbon reflects the new rows or the failed load.
                CALTARIX_Trabalhando = false;
                Gerenciar_Ribbon();
            }
        }

        private string Pegar_Focada()
        {
            // A negative handle means no data row is focused, so an empty string is returned
            // instead of a cell value.
            if (gridView_Sintetico.FocusedRowHandle < 0) return string.Empty;
            return Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("solbp_id"));
        }

        /// <summary>The items (solbi_id) of the marked requests, which the label use 120 prints.</summary>
        private List<string> Pegar_Itens_Etiqueta()
        {
            // Runs one item query per marked request on the calling thread and appends solbi_id in
            // the order Pegar_Selecao lists the requests. For example, two requests with 3 and 2
            // items give 5 ids. The first failed query is reported and an empty list is returned,
            // dropping ids already gathered.
            List<string> listItens = new List<string>();
            foreach (string sSolbp_id in clsManutencao_Solicitacao_Liberacao_Acoes.Pegar_Selecao(gridView_Sintetico).Solicitacoes)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Carregar_Itens");
                objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, sSolbp_id);
                Exception exException = clsManutencao_Solicitacao_Liberacao_Acoes.Carregar_Stored_Procedure(objSP);
                if (exException != null)
                {
                    Util.Erros.Processar_Erro(exException, null);
                    return new List<string>();
                }
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                    listItens.Add(objRow["solbi_id"].ToString());
            }
            return listItens;
        }

        private void Gerenciar_Ribbon()
        {
            // Rebuilds the selection on each call; until Criar_Ribbon has run, myRibbonControl is
            // still null.
            clsManutencao_Solicitacao_Liberacao_Acoes.Gerenciar_Ribbon(myRibbonControl, clsManutencao_Solicitacao_Liberacao_Acoes.Pegar_Selecao(gridView_Sintetico));
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Passes delegates rather than values, so each ribbon action reads the selection and
            // focus current at that moment. It can refresh with a chosen request focused and
            // fetches label items through Pegar_Itens_Etiqueta on demand.
            myRibbonControl = clsManutencao_Solicitacao_Liberacao_Acoes.Criar_Ribbon(
                objRibbonPage,
                this,
                myImagens,
                () => clsManutencao_Solicitacao_Liberacao_Acoes.Pegar_Selecao(gridView_Sintetico),
                Pegar_Focada,
                (sFocar) => Atualizar_Grid(sFocar),
                cntUso_Etiqueta,
                Pegar_Itens_Etiqueta);
        }
    }
}
