// Written from its callers (frmConfigurador_ZALVEREN): the panel stands in no part. It holds the members its host
// calls (none) and shows an empty grid: what it would list and load is not written
// (no part names its query).
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscConfigurador_ZALVEREN_Conjugada : UserControl
    {
        private readonly GridControl gridControl_Principal = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Principal = new GridView();

        public uscConfigurador_ZALVEREN_Conjugada()
        {
            gridControl_Principal.MainView = gridView_Principal;
            Controls.Add(gridControl_Principal);
        }
    }
}
