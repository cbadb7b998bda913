// Written from its caller (uscLivro_Fiscal_Entrada, which docks it in its "SPED" tab and calls Carregar with the
// loaded entry book record, Livro_Fiscal_Entrada, before the connection is closed): the record's SPED registers, C110 (complementary information) and C113 (referenced documents), one grid each.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public class uscLivro_Fiscal_Entrada_SPED : XtraUserControl
    {
        private readonly GridControl gridControl_C110 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_C110 = new GridView();
        private readonly GridControl gridControl_C113 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_C113 = new GridView();

        public uscLivro_Fiscal_Entrada_SPED()
        {
            gridControl_C110.MainView = gridView_C110;
            gridView_C110.GridControl = gridControl_C110;
            gridView_C110.OptionsBehavior.Editable = false;
            gridControl_C113.MainView = gridView_C113;
            gridView_C113.GridControl = gridControl_C113;
            gridView_C113.OptionsBehavior.Editable = false;
            SplitContainer objDivisao = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            GroupControl objGrupo_C110 = new GroupControl { Text = "C110 - Informação Complementar", Dock = DockStyle.Fill };
            GroupControl objGrupo_C113 = new GroupControl { Text = "C113 - Documento Fiscal Referenciado", Dock = DockStyle.Fill };
            objGrupo_C110.Controls.Add(gridControl_C110);
            objGrupo_C113.Controls.Add(gridControl_C113);
            objDivisao.Panel1.Controls.Add(objGrupo_C110);
            objDivisao.Panel2.Controls.Add(objGrupo_C113);
            this.Controls.Add(objDivisao);
        }

        public void Carregar(BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada objLivro)
        {
            gridControl_C110.DataSource = objLivro.Items_C110;
            gridControl_C113.DataSource = objLivro.Items_C113;
        }
    }
}
