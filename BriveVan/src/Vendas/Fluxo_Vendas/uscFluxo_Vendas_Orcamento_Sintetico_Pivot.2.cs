/*
 * Shows budget data in a pivot table with a filter panel docked above it. Layouts are loaded under
 * a fixed key for the logged-in user, with the ATIVOS tab hidden and CUSTOMIZADOS selected. No
 * data is fetched here: Carregar raises CALTARIX_Atualizar_Grid, and the subscriber is expected to
 * call Atualizar_Grid with the data and a GridView describing the columns. Criar_Ribbon adds a
 * "Fechar" group tagged "##" so the host's ribbon clearing removes it on the next rebuild.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using CALTARIX.Winforms.Util;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_Orcamento_Sintetico_Pivot : XtraUserControl
    {
        /// <summary>
        /// Key under which the pivot layouts are loaded for the logged-in user.
        /// </summary>
        private const string myPivot_Layout_ID = "A3E876E8-18F0-4B60-B096-EFF8257F5108"; // PIVOT ORCAMENTO

        private uscFluxo_Vendas_Orcamento_Filtro myUsc_Filtro;
        #region "Propriedades"

        /// <summary>
        /// Maps the busy state onto the pivot table's progress panel; passing false hides it again.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return this.caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    this.caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(0);
                else
                    this.caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscFluxo_Vendas_Orcamento_Filtro CALTARIX_Painel_Filtros
        {

            get { return myUsc_Filtro; }
            // Clearing first keeps exactly one filter panel inside the host container.
            set
            {
                myUsc_Filtro = value;
                this.xtraUserControl_Filtro.Controls.Clear();
                this.xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);


            }
        }

        #endregion

        #region "Eventos"
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;



        #endregion

        public uscFluxo_Vendas_Orcamento_Sintetico_Pivot()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }
        #region "Metodos"
        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.ATIVOS);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.CUSTOMIZADOS);


        }


        public void Carregar()
        {
            // With no subscriber, Carregar does nothing and the pivot keeps its current data.
            if (this.CALTARIX_Atualizar_Grid != null)
            {
                this.CALTARIX_Atualizar_Grid(this, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }
        /// <summary>
        /// Only the first table of the DataSet is used; the GridView supplies the column
        /// definitions for converting it into pivot fields.
        /// </summary>
        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        #region "Ribbon"

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.imgFecharMenu16_32, eIcones_ImageIndex_16_32.imgFecharMenu16_32, null, true, false);
            // Closes the whole form that hosts this control, not just the tab.
            barButtonItem_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }

        #endregion


        #endregion
    } 
}
