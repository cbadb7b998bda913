using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Listing of a product's stock-card movements in a warehouse and period (the "Listagem" tab of
    /// uscManutencao_Kardex_Ficha). No stored procedure or business class of the program lists the movements of a
    /// period (clsKardex loads one record by ID), so the grid stays empty; CALTARIX_Alterou_Registro tells the card
    /// that a record changed.
    /// </summary>
    public class uscManutencao_Kardex_Ficha_Listagem : UserControl
    {
        private GridControl gridControl_Listagem = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Listagem" };
        private GridView gridView_Listagem;

        public event EventHandler CALTARIX_Alterou_Registro;

        public uscManutencao_Kardex_Ficha_Listagem()
        {
            gridView_Listagem = new GridView(gridControl_Listagem);
            gridControl_Listagem.MainView = gridView_Listagem;
            Controls.Add(gridControl_Listagem);
        }

        public void Carregar(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, DateTime dData_Inicial, DateTime dData_Final)
        {
            gridControl_Listagem.RefreshDataSource();
        }

        public void Limpar()
        {
            gridControl_Listagem.DataSource = null;
        }
    }
}
