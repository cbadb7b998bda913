/*
 * Hosts a pivot table that loads the logged-in user's saved layouts under a fixed key and hides
 * the column-chart tab. Carregar raises CALTARIX_Atualizar_Grid so a handler can supply data,
 * which Atualizar_Grid converts into pivot fields from the first table of a DataSet.
 */
using BriveVan.Componentes.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Sistema_EVRANO;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Sintetico_Pagar_Pivot : XtraUserControl
    {
        /// <summary>
        /// Parsed into a Guid to key the saved pivot layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "03DCCE8C-AA2D-4F31-B324-B9930F4CEA41";
        private CALTARIXPivotTable caltarixPivotTable;
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Reading reports the progress panel's state; true starts it, false stops it.
        /// </summary>
        public bool CALTARIX_Trabalhando { get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); set { if (value) { caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(); } else { caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel(); } } }

        public uscManutencao_Titulos_Sintetico_Pagar_Pivot()
        {
            InitializeComponent();
            // Runs before any caller can set CALTARIX_Painel_Filtros, so this call passes null; it
            // is public and can run again later.
            Inicializar_Componentes();
        }
        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.ChartColumn);
        }
        public void Carregar()
        {
            // With no subscribers nothing happens, and the event args carry no data.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }
        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only Tables[0] is read, so any other tables in the DataSet are ignored.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup matFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            matFechar.Tag = "##";
            BarButtonItem botFechar = Funcoes_RibbonControl.Criar_Botao(matFechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.cancelar, eIcones_ImageIndex_16_32.cancelar, null, true, false);
            // Closes the form that hosts this control.
            botFechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }
    }

}
