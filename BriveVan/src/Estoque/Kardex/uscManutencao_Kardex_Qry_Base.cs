using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Body shared by the stock-card checks and views that frmManutencao_Kardex shows from its side menu
    /// (uscManutencao_Kardex_Analitico and the uscManutencao_Kardex_Qry_* panels): Criar_Ribbon puts their buttons on the
    /// form's page, Carregar refreshes the grid between CALTARIX_Atualizar_Grid_Iniciou and _Finalizou (the form locks its
    /// menu meanwhile). No stored procedure or business class of the program names these checks' queries, so the grid
    /// stays empty.
    /// </summary>
    public class uscManutencao_Kardex_Qry_Base : UserControl
    {
        private GridControl gridControl_Listagem = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Listagem" };
        private GridView gridView_Listagem;

        public event EventHandler CALTARIX_Atualizar_Grid_Iniciou;

        public event EventHandler CALTARIX_Atualizar_Grid_Finalizou;

        protected uscManutencao_Kardex_Qry_Base()
        {
            gridView_Listagem = new GridView(gridControl_Listagem);
            gridControl_Listagem.MainView = gridView_Listagem;
            Controls.Add(gridControl_Listagem);
        }

        /// <summary>Refreshes the grid.</summary>
        public void Carregar()
        {
            CALTARIX_Atualizar_Grid_Iniciou?.Invoke(this, EventArgs.Empty);
            try
            {
                gridControl_Listagem.RefreshDataSource();
            }
            finally
            {
                CALTARIX_Atualizar_Grid_Finalizou?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Creates the ribbon buttons: refresh and close.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBt = objGrupoFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            objBt.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }
    }
}
