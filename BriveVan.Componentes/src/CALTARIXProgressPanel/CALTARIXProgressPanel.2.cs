/*
 * Wraps a DevExpress progress panel in a user control that docks to fill its parent.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXProgressPanel {
    public partial class CALTARIXProgressPanel : XtraUserControl {
        public CALTARIXProgressPanel() {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
        }
    }
}
