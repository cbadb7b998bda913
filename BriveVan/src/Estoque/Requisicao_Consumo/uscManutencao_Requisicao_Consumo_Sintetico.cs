/*
 * Hosts a read-only grid of consumption requisitions, one row per requisition, filled from a
 * stored procedure built by an injected filter control, with a ribbon whose state follows the rows
 * the user has marked. The filter must be assigned through CALTARIX_Componente_Filtro before
 * Carregar, Carregar_Filtro or Atualizar_Grid run, because each of them reads it. Criar_Ribbon
 * supplies the ribbon and, through delegates, lets its actions read the current marked and focused
 * rows and trigger a refresh. Grid focus, selection and filter events all re-run Gerenciar_Ribbon
 * so the ribbon stays in step with the grid.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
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
    [ToolboxItem(false)]
    public partial class uscManutencao_Requisicao_Consumo_Sintetico : UserControl
    {

        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Parsed with Guid.Parse when the control first loads, so it must stay a valid GUID string
        /// or loading throws FormatException; it keys the saved grid layouts for the logged-in
        /// user.
        /// </summary>
        private const string myGrid_Layout_ID = "55ab3600-e240-4f65-ac86-3a77c953c003";
        /// <summary>
        /// Passed to the filter, which builds the Stored_Procedure object that carries this name
        /// and the chosen filter values.
        /// </summary>
        private const string myNome_Stored_Procedure = "sp_uscManutencao_Requisicao_Consumo_Sintetico_Atualizar_Grid";

        /// <summary>
        /// Stays null until Criar_Ribbon runs, so Gerenciar_Ribbon calls made before that pass null
        /// along.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        private uscManutencao_Requisicao_Consumo_Filtro myFiltro;

        /// <summary>
        /// Write-only; nothing here checks for null before the filter is used.
        /// </summary>
        public uscManutencao_Requisicao_Consumo_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        /// <summary>
        /// Keeps Inicializar_Componentes to a single run however many times Carregar is called.
        /// </summary>
        private bool myCarregado = false;

        #endregion

        #region CONSTRUTORES

        public uscManutencao_Requisicao_Consumo_Sintetico()
        {
            InitializeComponent();

            gridView_Sintetico.DoubleClick += (s, e) =>
            {
                // The grid is reloaded only when Detalhes returns true, and the same rqcsm_id is
                // passed back so focus returns to that requisition.
                if (clsManutencao_Requisicao_Consumo_Acoes.Detalhes(Pegar_Focada()))
                    Atualizar_Grid(Pegar_Focada());
            };

            // Focus, selection and filter changes can each change the marked rows, so every one of
            // them re-evaluates the ribbon.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Binds the options panel to this grid and the filter's container, loads saved layouts,
        /// then applies display attributes on top of the designer settings.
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
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(myFiltro.CALTARIX_Container_Filtro);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() { Editavel = DefaultBoolean.False,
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
                                                                                     Exibir_Painel_Busca = true});
            // Shows each row's rqcsm_observacoes text beneath it, with the preview height computed
            // from the text.
            gridView_Sintetico.OptionsView.ShowPreview = true;
            gridView_Sintetico.OptionsView.AutoCalcPreviewLineCount = true;
            gridView_Sintetico.PreviewFieldName = "rqcsm_observacoes";
        }

        public void Carregar()
        {
            // Only the first call initializes; later calls just refresh the ribbon state.
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;

            Gerenciar_Ribbon();
        }

        public void Carregar_Filtro()
        {
            // Clearing first keeps repeated calls from stacking the same filter control twice.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Rebinds the grid to a fresh query result and, when an id is given, moves focus to the
        /// row with that rqcsm_id.
        /// </summary>
        public void Atualizar_Grid(string sRqcsm_id_Focar = "")
        {

            ConexaoSqlClient myConexao = null;
            try
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStoredProcedure = myFiltro.CALTARIX_Montar_Stored_Procedure(myNome_Stored_Procedure);

                myConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // Only the first table of the returned DataSet is shown; column widths are refit
                // after each rebind.
                gridControl_Sintetico.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
                gridView_Sintetico.BestFitColumns();
                if (!string.IsNullOrWhiteSpace(sRqcsm_id_Focar))
                {
                    // Linear scan over the row handles; for example, " 42 " matches a row whose
                    // rqcsm_id is 42 because both sides are trimmed, and when no row matches,
                    // focus stays wherever the rebind left it.
                    for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    {
                        if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "rqcsm_id")).Trim() == sRqcsm_id_Focar.Trim())
                        {
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only when it is actually open, which also covers a
                // failure before or during opening.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();

                // Runs after every load, successful or not, so the ribbon reflects whatever data
                // the grid now holds.
                Gerenciar_Ribbon();
            }
        }

        private List<string> Pegar_Marcadas()
        {
            return gridView_Sintetico.CALTARIX_Pegar_Chaves("rqcsm_id", false);
        }

        private string Pegar_Focada()
        {
            // Negative handles mean no data row is focused, such as the auto-filter row or an
            // empty grid, and they yield an empty string rather than a cell read.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;
            else
                return Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("rqcsm_id"));
        }

        private void Gerenciar_Ribbon()
        {
            clsManutencao_Requisicao_Consumo_Acoes.Gerenciar_Ribbon(myRibbonControl, Pegar_Marcadas());
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Delegates are passed instead of values so ribbon actions read the marked and focused
            // rows at click time, and the refresh callback keeps the focused requisition after
            // reloading.
            myRibbonControl = clsManutencao_Requisicao_Consumo_Acoes.Criar_Ribbon(objRibbonPage, this, Pegar_Marcadas, Pegar_Focada,
                () =>
                {
                    Atualizar_Grid(Pegar_Focada());
                });
        }

        #endregion

    }
}
