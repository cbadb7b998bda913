/*
 * Wraps a centered DevExpress progress panel shown while a value list loads.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public partial class uscWait : UserControl
    {
        public uscWait()
        {
            InitializeComponent();
        }
    }
}
