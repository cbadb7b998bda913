// Written from its callers (frmZALTAZO_Configurador): the panel stands in no part. It holds the members its host
// calls (Carregar) and shows an empty grid: what it would list and load is not written
// (no part names its query).
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    public class uscZALTAZO_Configurador_Perfis : UserControl
    {
        private readonly GridControl gridControl_Principal = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Principal = new GridView();

        public uscZALTAZO_Configurador_Perfis()
        {
            gridControl_Principal.MainView = gridView_Principal;
            Controls.Add(gridControl_Principal);
        }
        public void Carregar() { gridControl_Principal.RefreshDataSource(); }
    }
}
