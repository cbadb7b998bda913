/*
 * Hosts a pivot table that loads and displays a data set supplied from outside the control.
 * Inicializar_Componentes links the filter panel, loads the current user's saved pivot layouts
 * under a fixed ID and hides the chart tab. Carregar only raises CALTARIX_Atualizar_Grid, and data
 * reaches the pivot through Atualizar_Grid. CALTARIX_Trabalhando shows or hides the pivot's
 * progress overlay. Criar_Ribbon adds a close button to a given ribbon page.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Sintetico_Hibrido_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
	    #region [Atributos]
	    /// <summary>
	    /// Parsed with Guid.Parse in Inicializar_Componentes, so it must stay a valid GUID string
	    /// or that call throws FormatException; changing it selects a different set of saved
	    /// layouts.
	    /// </summary>
	    private const string myPivot_Layout_ID = "4A9D2E61-7B3C-4F18-9E05-C2B8A6D1F374";
	    #endregion

	    #region [Propriedades]
	    public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }
	    #endregion  
        #region   [Eventos]
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
	    #endregion  
        #region   [Controle Visual]
        public bool CALTARIX_Trabalhando
	    {
		    // Reads the state from the pivot itself, so no separate flag can drift out of step.
		    get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
		    set
		    {
			    // True starts the progress panel at the 25% transparency level, and false hides
			    // it.
			    if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(Componentes.Extensoes.ExtControl.eTransparencia.Transparente_25);
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
	    }
        #endregion  
        #region   [Construtores]
        public uscManutencao_Titulos_Sintetico_Hibrido_Pivot()
        {
            InitializeComponent();

            // When this runs from the constructor, CALTARIX_Painel_Filtros cannot have been
            // assigned yet, so a panel set afterwards is linked only if Inicializar_Componentes is
            // called again.
            Inicializar_Componentes();
        }
        #endregion
        #region [Métodos]
        #region [Métodos] - (Inicializar)
        public void Inicializar_Componentes()
        {
            // Configuracao do pivot
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            // Saved layouts are looked up per logged-on user under this control's fixed ID.
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }
        #endregion  
        #region [Métodos] - (Processamento de filtros e grids)
        public void Carregar()
        {
                // chama o evento CALTARIX_Atualizar_Grid que está vinculado ao metodo Atualizar_Grid
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }
        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table of dsDados is read, so a DataSet with no tables throws here;
            // gridView supplies the column definitions for the conversion.
            caltarixPivotTable.Carregar_Campos(BriveVan.Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }
        #endregion  
        #region [Métodos] Interface Visual
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Clicking the button closes the form that hosts this control, found through
            // ParentForm.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true).ItemClick += (e, s) => { this.ParentForm.Close(); };
        }
        #endregion
        #endregion
    }
}
