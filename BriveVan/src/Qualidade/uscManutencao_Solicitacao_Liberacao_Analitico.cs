/*
 * Shows an item-level grid of release requests, loaded from a stored procedure that the filter
 * control builds, and leaves the ribbon actions to clsManutencao_Solicitacao_Liberacao_Acoes. The
 * host must set CALTARIX_Componente_Filtro and CALTARIX_Imagens before calling Carregar,
 * Carregar_Filtro, Atualizar_Grid or Criar_Ribbon, because those members read the fields without
 * checks. Grid focus, selection and filter events, loading and reloading all send the current
 * selection to Gerenciar_Ribbon. Reloads run the query off the UI thread while a progress panel
 * covers the grid, and that panel's state also blocks a second concurrent reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Qualidade;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Componentes.Extensoes.ExtControl;

namespace BriveVan.Qualidade {
    [ToolboxItem(false)]
    public partial class uscManutencao_Solicitacao_Liberacao_Analitico : UserControl {
        #region "Constantes locais"
        /// <summary>
        /// Guid.Parse reads this on the first Carregar, so it must stay a valid GUID string or
        /// initialization throws.
        /// </summary>
        private const string myGrid_Layout_ID = "3F6C2B1E-8D47-4A9C-B0E5-7A21D4C9E863";
        private const string myNome_Stored_Procedure = "sp_uscManutencao_Solicitacao_Liberacao_Analitico_Atualizar_Grid";
        private const int cntUso_Etiqueta = 120;
        #endregion

        #region "Ribbon"
        /// <summary>
        /// Stays null until Criar_Ribbon runs, but grid events and Carregar still pass it on to the
        /// shared Gerenciar_Ribbon.
        /// </summary>
        private RibbonControl myRibbonControl;
        #endregion

        #region "Objetos e variáveis locais"
        /// <summary>
        /// Makes Inicializar_Componentes run once, so layouts and grid options are not applied
        /// again on later Carregar calls.
        /// </summary>
        private bool myCarregado;
        private uscManutencao_Solicitacao_Liberacao_Filtro myFiltro;
        private SvgImageCollection myImagens;
        #endregion

        #region "Propriedades"
        /// <summary>
        /// Write-only; Inicializar_Componentes, Carregar_Filtro and Atualizar_Grid dereference this
        /// with no null check.
        /// </summary>
        public uscManutencao_Solicitacao_Liberacao_Filtro CALTARIX_Componente_Filtro {
            set { myFiltro = value; }
        }

        public SvgImageCollection CALTARIX_Imagens {
            set { myImagens = value; }
        }

        /// <summary>
        /// Reading this reports whether the grid's progress panel is showing. Atualizar_Grid uses
        /// that as its re-entry guard.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get {
                return gridControl_Analitico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set {
                if (value) {
                    gridControl_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel(eTransparencia.Transparente_50);
                } else {
                    gridControl_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        #endregion

        #region "Métodos diversos"
        /// <summary>
        /// Focus, selection and filter changes all recompute ribbon state. A double-click opens the
        /// focused request's detail and reloads the grid, refocused on that request, only when
        /// Detalhar returns true.
        /// </summary>
        public uscManutencao_Solicitacao_Liberacao_Analitico() {
            InitializeComponent();
            gridView_Analitico.FocusedRowChanged += (s, e) => {
                Gerenciar_Ribbon();
            };
            gridView_Analitico.SelectionChanged += (s, e) => {
                Gerenciar_Ribbon();
            };
            gridView_Analitico.ColumnFilterChanged += (s, e) => {
                Gerenciar_Ribbon();
            };
            gridView_Analitico.DoubleClick += (s, e) => {
                String sSolbp_id = Pegar_Focada();
                if (clsManutencao_Solicitacao_Liberacao_Acoes.Detalhar(sSolbp_id)) {
                    Atualizar_Grid(sSolbp_id);
                }
            };
            gridView_Analitico.RowStyle += GridView_Analitico_RowStyle;
        }

        private void Inicializar_Componentes() {
            gridView_Analitico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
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

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Analitico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // Needs myFiltro already set, so the options panel can toggle the filter container.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(myFiltro.CALTARIX_Container_Filtro);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }

        /// <summary>
        /// The first call initializes; later calls only refresh ribbon state.
        /// </summary>
        public void Carregar() {
            if (!myCarregado) {
                Inicializar_Componentes();
            }
            myCarregado = true;
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Clears the host first, so repeated calls never stack a second filter instance.
        /// </summary>
        public void Carregar_Filtro() {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// A call made while a load is running returns at once and is dropped, not queued. The
        /// procedure object is built from the filter's state before the background work starts.
        /// </summary>
        public async void Atualizar_Grid(String sSolbp_id_Focar = "") {
            if (CALTARIX_Trabalhando) {
                return;
            }
            var objSP = myFiltro.CALTARIX_Montar_Stored_Procedure(myNome_Stored_Procedure);

            CALTARIX_Trabalhando = true;
            try {
                // The await resumes on the UI thread under the WinForms synchronization context,
                // so the DataSource assignment below runs on the control's thread.
                var exException = await Task.Run(() => {
                    return clsManutencao_Solicitacao_Liberacao_Acoes.Carregar_Stored_Procedure(objSP);
                });
                if (exException != null) {
                    // Carregar_Stored_Procedure reports failure by returning the exception instead
                    // of throwing. The panel is hidden before the error is shown; finally repeats
                    // this harmlessly.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(exException, null);
                    return;
                }
                // Only the first table of the result is bound, replacing the previous rows, and it
                // must be bound before Focar can search them.
                gridControl_Analitico.DataSource = objSP.Retorno_DataSet.Tables[0];
                Focar(sSolbp_id_Focar);
            } catch (Exception ex) {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex, null);
            } finally {
                CALTARIX_Trabalhando = false;
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Scans visible rows in order and compares trimmed text, so " 42" matches 42. Several item
        /// rows can share a solbp_id, and the first match takes focus. An empty or whitespace id
        /// leaves focus unchanged.
        /// </summary>
        private void Focar(String sSolbp_id) {
            if (String.IsNullOrWhiteSpace(sSolbp_id)) {
                return;
            }
            for (int i = 0; i < gridView_Analitico.RowCount; i++) {
                if (Convert.ToString(gridView_Analitico.GetRowCellValue(i, "solbp_id")).Trim() == sSolbp_id.Trim()) {
                    gridView_Analitico.FocusedRowHandle = i;
                    break;
                }
            }
        }

        /// <summary>
        /// A negative handle, meaning no focused data row, yields an empty string instead of a cell
        /// read.
        /// </summary>
        private String Pegar_Focada() {
            if (gridView_Analitico.FocusedRowHandle < 0) {
                return String.Empty;
            }
            return Convert.ToString(gridView_Analitico.GetFocusedRowCellValue("solbp_id"));
        }

        private void GridView_Analitico_RowStyle(Object sender, RowStyleEventArgs e) {
            // Negative handles are not data rows, so they keep the default style.
            if (e.RowHandle < 0) {
                return;
            }
            var vQtde_Liberacoes = gridView_Analitico.GetRowCellValue(e.RowHandle, "Qtde_Liberacoes");
            var vSolbp_situacao = gridView_Analitico.GetRowCellValue(e.RowHandle, "solbp_situacao");
            // A row missing either value keeps the default style instead of failing in Convert.
            if (vQtde_Liberacoes == null || vQtde_Liberacoes == DBNull.Value ||
                vSolbp_situacao == null || vSolbp_situacao == DBNull.Value) {
                return;
            }
            // Example: Qtde_Liberacoes 2 with situacao Em_Andamento turns pink; 0 with the same
            // situacao stays default.
            if (Convert.ToDecimal(vQtde_Liberacoes) > 0 && Convert.ToInt32(vSolbp_situacao) == (int)BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Em_Andamento) {
                e.Appearance.BackColor = Color.LightPink;
            }
        }

        private void Gerenciar_Ribbon() {
            clsManutencao_Solicitacao_Liberacao_Acoes.Gerenciar_Ribbon(myRibbonControl, clsManutencao_Solicitacao_Liberacao_Acoes.Pegar_Selecao(gridView_Analitico));
        }

        /// <summary>
        /// Delegates are passed instead of values, so each ribbon action reads the grid's
        /// selection, focus and solbi_id keys when it is clicked, and refreshes through
        /// Atualizar_Grid with the id to refocus.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            myRibbonControl = clsManutencao_Solicitacao_Liberacao_Acoes.Criar_Ribbon(
                objRibbonPage,
                this,
                myImagens,
                () => clsManutencao_Solicitacao_Liberacao_Acoes.Pegar_Selecao(gridView_Analitico),
                Pegar_Focada,
                (sFocar) => {
                    Atualizar_Grid(sFocar);
                },
                cntUso_Etiqueta,
                () => gridView_Analitico.CALTARIX_Pegar_Chaves("solbi_id", false)
            );
        }
        #endregion
    }
}
