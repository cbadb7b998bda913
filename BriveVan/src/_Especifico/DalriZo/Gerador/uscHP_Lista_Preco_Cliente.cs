// Written from its callers (frmConfigurador_HP): the panel stands in no part. It holds the members its host
// calls (Carregar) and shows an empty grid: what it would list and load is not written
// (no part names its query).
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public class uscHP_Lista_Preco_Cliente : UserControl
    {
        private readonly GridControl gridControl_Principal = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Principal = new GridView();

        public uscHP_Lista_Preco_Cliente()
        {
            gridControl_Principal.MainView = gridView_Principal;
            Controls.Add(gridControl_Principal);
        }
        public void Carregar() { gridControl_Principal.RefreshDataSource(); }
    }
}
