/*
 * Hosts a filter control in a top panel and a pivot table below it, which shows the first result
 * table of the stored procedure named in Atualizar_Grid. The caller supplies the filter and a
 * model GridView through the write-only setters. It then calls Inicializar_Componentes to load
 * saved layouts, Carregar_Filtro to place the filter, and Atualizar_Grid to query and fill the
 * pivot. Criar_Ribbon adds a close button to a ribbon page the caller passes in.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Analitico_Pivot : UserControl
    {
        /// <summary>
        /// Filter control set through CALTARIX_Componente_Filtro. It must be set before
        /// Carregar_Filtro or Atualizar_Grid runs.
        /// </summary>
        uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        /// <summary>
        /// Key for the saved pivot layouts; Guid.Parse in Inicializar_Componentes throws
        /// FormatException if this is not a valid GUID string.
        /// </summary>
        const string myPivot_Layout_ID = "DDCB9706-37CA-44BF-B84D-C472CBC9E828";
        /// <summary>
        /// Column template handed to Converter_DataTable_GridView each time Atualizar_Grid loads
        /// data.
        /// </summary>
        GridView myGridView_Modelo;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;

        /// <summary>
        /// Becomes true at the start of Inicializar_Componentes, before the layout load, so it
        /// stays true even if that load throws.
        /// </summary>
        public bool Inicializado { get; private set; }

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro { set => myUscManutencao_Nota_Propria_Filtro = value; }
        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView_Modelo { set => myGridView_Modelo = value; }
        /// <summary>
        /// Reads or toggles a 50% transparent progress panel over the pivot table; Atualizar_Grid
        /// turns it on before querying and off in its finally block.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => Componentes.Extensoes.ExtControl.CALTARIX_Trabalhando_ProgressPanel(evranoPivotTable_Consulta_Pivot);
            set
            {
                if (value)
                {
                    Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel(evranoPivotTable_Consulta_Pivot, Componentes.Extensoes.ExtControl.eTransparencia.Transparente_50);
                }
                else
                {
                    Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel(evranoPivotTable_Consulta_Pivot);
                }
            }
        }

        public uscManutencao_Nota_Propria_Analitico_Pivot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the layouts stored under myPivot_Layout_ID for the logged-in user and hides the
        /// chart tab.
        /// </summary>
        public void Inicializar_Componentes()
        {
            Inicializado = true;

            #region PivotTable
            evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(Componentes.CALTARIXPivotTable.CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
            #endregion PivotTable
        }

        public void Carregar_Filtro()
        {
            #region Filtro
            // Clearing first keeps a single filter control in the panel when this runs more than
            // once.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
            #endregion Filtro
        }

        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            #region Carregar_Dados
            // The builder reports filter validity through blnFiltro_Valido; on an invalid filter
            // the user is asked whether to go on, and No returns before the query and the progress
            // panel. This call sits outside the try, so its exceptions reach the caller.
            var objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Analitico_Atualizar_Grid", out bool blnFiltro_Valido, true);
            if (!blnFiltro_Valido)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == System.Windows.Forms.DialogResult.No)
                {
                    return ;
                }
            }
            CALTARIX_Trabalhando = true;
            try
            {
                // The procedure runs on a pool thread; the await resumes on the UI context, which
                // the pivot update below needs. A null result counts as success, and any other
                // value is passed to the error handler.
                var retExecute = await System.Threading.Tasks.Task.Run(() => { return UtilManutencao.Carregar_Stored_Procedure(objSP); });
                if (retExecute == null)
                {
                    // Only the first table of the returned DataSet is shaped by the model view and
                    // loaded into the pivot.
                    evranoPivotTable_Consulta_Pivot.Carregar_Campos(Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util.Converter_DataTable_GridView(objSP.Retorno_DataSet.Tables[0], myGridView_Modelo, true), 0);
                }
                else
                {
                    Util.Erros.Processar_Erro(retExecute);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success, error result or exception, so the progress panel never stays
                // up.
                CALTARIX_Trabalhando = false;
            }
            #endregion Carregar_Dados
        }

        /// <summary>
        /// Adds a "Fechar" group and button to the given page; clicking closes the form that
        /// contains this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var rpgFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";
            var btnFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpgFechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            btnFechar.ItemClick += (e, s) =>
            {
                ParentForm.Close();
            };
        }
    }
}
