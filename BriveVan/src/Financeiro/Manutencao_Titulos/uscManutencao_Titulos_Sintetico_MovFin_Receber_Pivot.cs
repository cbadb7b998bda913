/*
 * Hosts one pivot table that fills the control, loads the current user's saved layouts for a fixed
 * layout key and hides its chart tab. Loading data is a round trip: Carregar raises
 * CALTARIX_Atualizar_Grid, and a handler can reply by passing a DataSet and GridView to
 * Atualizar_Grid, which loads them into the pivot. The busy flag lives in the pivot's progress
 * panel, and Criar_Ribbon adds a close button to a host ribbon page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using static CALTARIX.Winforms.Util;
using CALTARIX.Winforms;
using static BriveVan.Util;
using BriveVan.Comercial;
using DevExpress.XtraPrinting;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed as a Guid when layouts load, so it must stay a valid Guid string, and changing it
        /// selects a different set of saved layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "BA8D8FF3-976B-467A-B0D2-EFF3449CDC49";
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public bool CALTARIX_Trabalhando
        {
            // Reads the pivot's progress panel rather than a field, so the value always matches
            // the panel's own state.
            get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value == true)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Titulos_Sintetico_MovFin_Receber_Pivot()
        {
            InitializeComponent();
            // Runs inside the constructor, before any caller can set CALTARIX_Painel_Filtros, so
            // the pivot receives a null filter panel unless this method is called again
            // afterwards.
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }

        public void Carregar()
        {
            // With no subscribers the null-conditional makes this a no-op, and the pivot keeps
            // whatever it last loaded.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table is read, and any other tables are ignored; a DataSet with no
            // tables makes Tables[0] throw.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup rbpGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rbpGroup_Fechar.Tag = "##";
            // The click closes ParentForm, so this button only works while the control sits on a
            // form.
            Funcoes_RibbonControl.Criar_Botao(rbpGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar).ItemClick += (object s, DevExpress.XtraBars.ItemClickEventArgs e) => { this.ParentForm.Close(); };
        }
    }
}
