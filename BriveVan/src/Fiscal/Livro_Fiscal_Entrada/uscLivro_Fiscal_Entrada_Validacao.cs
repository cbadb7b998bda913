// Written from its caller (uscLivro_Fiscal_Entrada, which docks it in its "Validacao" tab and calls Carregar with the
// loaded entry book record, Livro_Fiscal_Entrada, before the connection is closed): the record's validation findings (Criticas) in a grid.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public class uscLivro_Fiscal_Entrada_Validacao : XtraUserControl
    {
        private readonly GridControl gridControl_Criticas = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Criticas = new GridView();

        public uscLivro_Fiscal_Entrada_Validacao()
        {
            gridControl_Criticas.MainView = gridView_Criticas;
            gridView_Criticas.GridControl = gridControl_Criticas;
            gridView_Criticas.OptionsBehavior.Editable = false;
            this.Controls.Add(gridControl_Criticas);
        }

        public void Carregar(BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada objLivro)
        {
            gridControl_Criticas.DataSource = objLivro.Criticas;
        }
    }
}
