using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public partial class frmPainel_Orcamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
    }
}
