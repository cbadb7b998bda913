/*
 * Shows the result of a stored procedure in a pivot table, with the query built from a filter
 * control that sits in a top panel. Before use, the caller supplies the filter and a model
 * GridView through the write-only setters. Inicializar_Componentes loads saved layouts and also
 * gives the pivot the filter panel, Carregar_Filtro places the filter in that panel, and
 * Atualizar_Grid queries and loads data. Criar_Ribbon adds a close button to a ribbon page the
 * caller provides.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Pontualidade_Pivot : UserControl
    {
        /// <summary>
        /// Filter control set through CALTARIX_Componente_Filtro. Carregar_Filtro and
        /// Atualizar_Grid both use it, so it must be set before either runs.
        /// </summary>
        uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        /// <summary>
        /// Key for the saved pivot layouts; it must be a valid GUID string or Guid.Parse throws
        /// FormatException.
        /// </summary>
        const string myPivot_Layout_ID = "6D175395-F939-4F6A-944A-E39FC680B1D6";
        /// <summary>
        /// Column template used to shape the returned table each time Atualizar_Grid runs.
        /// </summary>
        GridView myGridView_Modelo;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;

        public bool Inicializado { get; private set; }

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro { set => myUscManutencao_Nota_Propria_Filtro = value; }
        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView_Modelo { set => myGridView_Modelo = value; }
        /// <summary>
        /// Reads or toggles a 50% transparent progress panel over the pivot table; Atualizar_Grid
        /// sets it true before the query and false in finally.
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

        
        public uscManutencao_Nota_Propria_Pontualidade_Pivot()
        {
            InitializeComponent();
        }

        public void Inicializar_Componentes()
        {
            // Set before the layout load, so it reads true even if that load throws.
            Inicializado = true;

            #region PivotTable
            evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(Componentes.CALTARIXPivotTable.CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
            // Passes the filter panel to the pivot table.
            evranoPivotTable_Consulta_Pivot.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            #endregion PivotTable
        }

        public void Carregar_Filtro()
        {
            #region Filtro
            // Clearing first leaves exactly one filter control in the panel across repeated calls.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
            #endregion Filtro
        }

        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            #region Carregar_Dados
            // The validity flag is discarded, so the query always runs without asking the user;
            // exceptions from building it are outside the try and reach the caller.
            var objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Pontualidade_Listagem_Atualizar_Grid", out _, true);
            CALTARIX_Trabalhando = true;
            try
            {
                // Runs the procedure on a pool thread and awaits it, so the pivot update below
                // runs back on the UI context. A null result means success; anything else goes to
                // the error handler.
                var retExecute = await System.Threading.Tasks.Task.Run(() => { return UtilManutencao.Carregar_Stored_Procedure(objSP); });
                if (retExecute == null)
                {
                    // Only Tables[0] of the returned DataSet is converted through the model view
                    // and loaded.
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
                // Clears the progress panel whether loading succeeded, returned an error or threw.
                CALTARIX_Trabalhando = false;
            }
            #endregion Carregar_Dados
        }

        /// <summary>
        /// Creates a "Fechar" group with a button that closes the form containing this control.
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
