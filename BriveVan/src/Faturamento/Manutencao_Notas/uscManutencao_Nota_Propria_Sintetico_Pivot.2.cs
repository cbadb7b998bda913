/*
 * Shows summarized own-invoice maintenance data in a pivot table, filled by running a stored
 * procedure built from a separate filter control. The host calls Inicializar_Componentes to load
 * the logged-in user's saved pivot layouts. Carregar_Filtro places the filter control on screen.
 * Atualizar_Grid then runs the query off the UI thread, converts the result through a model grid
 * view and loads it into the pivot. The CALTARIX_Trabalhando property drives the pivot's progress
 * panel while a query runs.
 */
using System;
using CALTARIX;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Global.Std.Utilidade;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Sintetico_Pivot : System.Windows.Forms.UserControl
    {
        public uscManutencao_Nota_Propria_Sintetico_Pivot()
        {
            InitializeComponent();
        }

        public void Inicializar_Componentes()
        {
            this.Inicializado = true;
            // The layout ID constant is parsed into a Guid here, so it must stay a valid GUID
            // string or this call throws.
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(new System.Guid(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.DataSetarMCN);
        }
        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            // The filter control must be assigned through CALTARIX_Componente_Filtro first;
            // Atualizar_Grid also builds its query from it.
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }
        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            CALTARIX.Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Sintetico_Atualizar_Grid", out bool bFiltro, false);

            // bFiltro is false when no filter criteria were set; answering No returns before the
            // progress panel starts, so nothing is left in the working state.
            if (!bFiltro)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // The progress panel is started before the await, and the finally block always turns
            // it off, even when loading or conversion throws.
            CALTARIX_Trabalhando = true;
            try
            {
                // Carregar_Stored_Procedure reports failure by returning the exception instead of
                // throwing it. Running it in Task.Run keeps the UI responsive. When this method is
                // called from the UI thread, the code after the await resumes there to update the
                // pivot.
                Exception myException = await System.Threading.Tasks.Task.Run(() => UtilManutencao.Carregar_Stored_Procedure(objSP));
                // Only the first result table is used, and myGridView_Modelo must already be set
                // through CALTARIX_GridView_Modelo before this line runs.
                if (myException == null)
                    this.evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(objSP.Retorno_DataSet.Tables[0], myGridView_Modelo, true));
                else
                    Util.Erros.Processar_Erro(myException, null);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                CALTARIX_Trabalhando = false;
            }


        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup Grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            Grupo.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(Grupo, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar_32, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar_32, null, true);
            objBarButtonItem_Fechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) =>
            {

                // Closes the whole hosting form, not just this control.
                this.ParentForm.Close();
            };

        }
    }
}
