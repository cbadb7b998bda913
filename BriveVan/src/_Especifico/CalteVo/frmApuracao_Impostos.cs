/*
 * Windows form for tax assessment with branch and period filters on a ribbon. Once the form loads,
 * clicking Fechar sets DialogResult to Cancel and closes it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan._Especifico.CalteVo
{
    public partial class frmApuracao_Impostos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmApuracao_Impostos()
        {
            InitializeComponent();
        }

        private void frmApuracao_Imposostos_Load(object sender, EventArgs e)
        {
            // The handler is attached in Load rather than in the constructor.
            barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(BarButtonItem_Fechar_ItemClick);
        }

        private void BarButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
