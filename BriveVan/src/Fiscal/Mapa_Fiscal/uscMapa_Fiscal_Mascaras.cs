/*
 * User control with no behaviour beyond running its designer-generated layout setup.
 */
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class uscMapa_Fiscal_Mascaras : XtraUserControl
    {
        public uscMapa_Fiscal_Mascaras()
        {
            InitializeComponent();
        }
    }
}
