/*
 * Shows a pivot table below a filter panel. The caller passes in a filter control through
 * CALTARIX_Componente_Filtro, then calls Carregar_Filtro to place it in the top panel.
 * Inicializar_Componentes loads the saved pivot layouts and hides the chart tab. Atualizar_Grid
 * refills the pivot from the data in the event args. Criar_Ribbon adds a Fechar button that closes
 * the hosting form.
 */
using System;

using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes.CALTARIXPivotTable;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    public partial class uscManutencao_Apontamentos_Sintetico_Pivot : XtraUserControl
    {
        /// <summary>
        /// Held only by reference; Carregar_Filtro adds this same instance to the filter panel, so
        /// it must be assigned through CALTARIX_Componente_Filtro before that call.
        /// </summary>
        uscManutencao_Apontamentos_Filtro myUscManutencao_Apontamentos_Filtro;

        //'------- Principais comp. (Pivot)
        private const string myPivot_Layout_ID = "3862E5E3-8D3C-41DF-9E61-ED2921B7A770";

        /// <summary>
        /// Write-only: there is no getter, so the filter can be swapped but not read back through
        /// this property.
        /// </summary>
        public uscManutencao_Apontamentos_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                myUscManutencao_Apontamentos_Filtro = value;
            }
        }

        public uscManutencao_Apontamentos_Sintetico_Pivot()
        {
            InitializeComponent();
        }

        //'------- Funcoes de controle dos comp.
        public void Inicializar_Componentes()
        {
            // Layouts are looked up by the fixed layout id constant together with the logged-on
            // user.
            caltarixPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }

        public void Carregar_Filtro()
        {
            // Clearing first leaves the panel holding only the current filter instance, even when
            // this is called more than once.
            xtraUserControl_Filtros.Controls.Clear();

            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Apontamentos_Filtro);
        }

        public void Atualizar_Grid(Util.CALTARIX_Atualizar_Grid_EventArgs CALTARIX_Atualizar_Grid_EventArgs)
        {
            Util.Trabalho.Iniciar(true);

            // Only Tables[0] of the DataSource is used. It is converted with the event's GridView
            // and loaded into the pivot at index 0.
            caltarixPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(CALTARIX_Atualizar_Grid_EventArgs.DataSource.Tables[0], CALTARIX_Atualizar_Grid_EventArgs.GridView, true), 0);

            Util.Trabalho.Descansar();
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup Ribbon_Grupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            Ribbon_Grupo_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem Ribbon_Botao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(Ribbon_Grupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            Ribbon_Botao_Fechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) =>
            {
                // Closes the whole parent form that hosts this control, not just the control.
                ParentForm.Close();
            };
        }
    }
}
