/*
 * Empty user control whose only work is building its designer layout, 936 by 573 with font
 * autoscaling.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan._Frente_Loja
{
    public partial class uscFL_Documento_Geral : UserControl
    {
        public uscFL_Documento_Geral()
        {
            InitializeComponent();
        }
    }
}
