/*
 * User control with no members of its own; it only runs its designer setup.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class uscMapa_Fiscal_Aliquotas : DevExpress.XtraEditors.XtraUserControl
    {
        public uscMapa_Fiscal_Aliquotas()
        {
            InitializeComponent();
        }
    }
}
