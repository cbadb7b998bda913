// Written from its caller (uscLivro_Fiscal_Entrada, which docks it in its "Itens" tab and calls Carregar with the
// loaded entry book record, Livro_Fiscal_Entrada, before the connection is closed): the record's items (Items) in a grid; they are read from the record, not edited here.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public class uscLivro_Fiscal_Entrada_Itens : XtraUserControl
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();

        public uscLivro_Fiscal_Entrada_Itens()
        {
            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.OptionsBehavior.Editable = false;
            this.Controls.Add(gridControl_Itens);
        }

        public void Carregar(BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada objLivro)
        {
            gridControl_Itens.DataSource = objLivro.Items;
        }
    }
}
