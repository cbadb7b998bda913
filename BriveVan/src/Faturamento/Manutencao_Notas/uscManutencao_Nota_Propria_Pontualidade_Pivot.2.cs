/*
 * Displays the result of a filtered stored-procedure query in a pivot table, with a filter panel
 * docked above it. The host assigns the filter control and an optional model GridView, then calls
 * Inicializar_Componentes. That call loads the saved layouts for the logged-in user and hands the
 * top panel to the pivot. Carregar_Filtro fills that panel, and Atualizar_Grid builds the
 * procedure from the filter, runs it off the UI thread under the pivot's progress panel and loads
 * the first result table. Criar_Ribbon adds a close button.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Customization;
using CALTARIX;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Faturamento.Manutencao_Notas {
    
    public partial class uscManutencao_Nota_Propria_Pontualidade_Pivot : UserControl {
        #region Variáveis/Propriedades
        /// <summary>
        /// Set through CALTARIX_Componente_Filtro; must be assigned before Carregar_Filtro or
        /// Atualizar_Grid, which use it without a null check.
        /// </summary>
        uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro = null;
        /// <summary>
        /// Parsed on every Inicializar_Componentes call to choose the saved pivot layouts, so it
        /// must remain a valid GUID or Guid.Parse throws FormatException.
        /// </summary>
        const string myPivot_Layout_ID = "6D175395-F939-4F6A-944A-E39FC680B1D6";

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro {
            set {
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }

        GridView myGridView_Modelo = null;
        public GridView CALTARIX_GridView_Modelo {
            set {
                myGridView_Modelo = value;
            }
        }

        /// <summary>
        /// The getter reads the pivot's progress-panel state and the setter starts or stops it,
        /// with no state of its own.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get => evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalhando_ProgressPanel();
            set {
                if (value)
                    evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public bool Inicializado { get; private set; } = false;
        #endregion

        #region Construtores
        public uscManutencao_Nota_Propria_Pontualidade_Pivot() {
            InitializeComponent();
        }
        #endregion

        #region Métodos
        public void Inicializar_Componentes() {
            // Set before the layout calls, so it already reads true if loading the layouts throws.
            Inicializado = true;

            evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.CAMPOS);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
        }

        public void Carregar_Filtro() {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        public async Task Atualizar_Grid() {
            // Cria Objeto Stored Procedure e coleta filtros selecionados
            bool bFiltro;
            // The filter control supplies the procedure and its parameters, and the query here
            // runs without asking the user for confirmation.
            Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Pontualidade_Listagem_Atualizar_Grid", out bFiltro, true);

            CALTARIX_Trabalhando = true;
            try {
                // Carregar_Stored_Procedure runs on a thread-pool thread and returns its error
                // rather than the data, where null means success and the rows sit in
                // objSP.Retorno_DataSet.
                Exception objEx = await Task.Run(() => { return UtilManutencao.Carregar_Stored_Procedure(objSP); });

                // Only the first DataTable is converted through the model GridView and loaded into
                // the pivot, back on the calling context after the await.
                if (objEx == null)
                    evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(objSP.Retorno_DataSet.Tables[0], myGridView_Modelo, true), 0);
                else
                    Util.Erros.Processar_Erro(objEx, null);
            }
            catch (Exception objEx) {
                // This catches errors thrown by the conversion or the pivot load, such as a result
                // with no tables, and reports them through the same handler as returned errors.
                Util.Erros.Processar_Erro(objEx, null);
            }
            finally {
                CALTARIX_Trabalhando = false;
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Grupo Principal
            RibbonPageGroup objGrupo_Geral;
            objGrupo_Geral = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Geral.Tag = "##";

            DevExpress.XtraBars.BarButtonItem botao = Funcoes_RibbonControl.Criar_Botao(objGrupo_Geral, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Cancelar_16x16, eIcones_ImageIndex_16_32.Cancelar_16x16, null, true, false);
            // The group is tagged "##" and its single button closes the form hosting this control.
            botao.ItemClick += (s, e) => { ParentForm.Close(); };
        }
        #endregion
    }

}
