/*
 * Wraps a pivot table in a user control and sets up its layouts per user. Inicializar_Componentes
 * hands the filter panel to the pivot, loads the saved layouts for a fixed layout ID and the
 * logged-on user, and hides the chart tab. Carregar only raises CALTARIX_Atualizar_Grid with empty
 * arguments, so loading data is left to its subscribers. Atualizar_Grid is where a DataSet is
 * passed into the pivot. Criar_Ribbon adds a Close button to a ribbon page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Sintetico_Pagar_Pivot : XtraUserControl
    {
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Fixed key that picks which saved pivot layouts are loaded; the same key is used for
        /// every user.
        /// </summary>
        private const string myPivot_Layout_ID = "03DCCE8C-AA2D-4F31-B324-B9930F4CEA41";

        /// <summary>
        /// Maps the busy state onto the pivot's progress panel: true starts it and false stops it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Titulos_Sintetico_Pagar_Pivot()
        {
            InitializeComponent();
            // CALTARIX_Painel_Filtros is still null when this runs from the constructor. The
            // method is public so it can run again once the panel is set.
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);

            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(new Guid(myPivot_Layout_ID), Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }

        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only the first table of dsDados is read, and the grid view's columns guide how it is
            // converted into pivot fields; an empty DataSet has no Tables[0] and indexing it
            // throws.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            RibbonPageGroup gridRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            gridRibbonPageGroup_Fechar.Tag = "##";
            // Clicking closes the form that holds this control, so the control must sit on a form.
            Funcoes_RibbonControl.Criar_Botao(gridRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null).ItemClick += delegate { this.ParentForm.Close(); };
        }
    }
}
