// Written from its caller (frmConfigurador_HP_Fechamentos_MP, button "Preços": Carregar(product key, closure id),
// then ShowDialog): no part holds this dialog. It is the price window of one raw material in one closure type,
// opened beside the closure grid. Which prices it lists stands in no part (no query, stored procedure or table
// is named for it), so it keeps the product and closure it was opened for, shows them and an empty grid, and
// closes.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public class frmConfigurador_HP_Fechamentos_MP_Preco : XtraForm
    {
        private readonly LabelControl labelControl_Chaves = new LabelControl();
        private readonly DevExpress.XtraGrid.GridControl gridControl_Preco = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Preco = new DevExpress.XtraGrid.Views.Grid.GridView();

        public string Prod_Pkey { get; private set; } = string.Empty;
        public string Hpfch_ID { get; private set; } = string.Empty;

        public frmConfigurador_HP_Fechamentos_MP_Preco()
        {
            this.Text = "Preços do Fechamento";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(600, 400);
            gridControl_Preco.MainView = gridView_Preco;
            gridView_Preco.GridControl = gridControl_Preco;
            gridControl_Preco.Dock = DockStyle.Fill;
            labelControl_Chaves.Dock = DockStyle.Top;
            this.Controls.Add(gridControl_Preco);
            this.Controls.Add(labelControl_Chaves);
        }

        public void Carregar(string sProd_Pkey, string sHpfch_ID)
        {
            Prod_Pkey = sProd_Pkey;
            Hpfch_ID = sHpfch_ID;
            labelControl_Chaves.Text = string.Format("Matéria-prima: {0}   Fechamento: {1}", sProd_Pkey, sHpfch_ID);
        }
    }
}
