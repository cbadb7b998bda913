// Written from its callers (frmManutencao_Importacao_Pedido): the panel stands in no part. It holds the members its host
// calls (Criar_Ribbon, Carregar) and shows an empty grid: what it would list and load is not written
// (no part names its query).
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.SELREFEN
{
    public class uscManutencao_Importacao_Pedido_Sintetico : UserControl
    {
        private readonly GridControl gridControl_Principal = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Principal = new GridView();

        public uscManutencao_Importacao_Pedido_Sintetico()
        {
            gridControl_Principal.MainView = gridView_Principal;
            Controls.Add(gridControl_Principal);
        }
        public void Carregar() { gridControl_Principal.RefreshDataSource(); }
        /// <summary>The host's ribbon page; this panel adds no buttons of its own.</summary>
        public RibbonPage Pagina_Ribbon { get; private set; }
        public void Criar_Ribbon(RibbonPage objRibbonPage) { Pagina_Ribbon = objRibbonPage; }
    }
}
