/*
 * Wait screen shown while the CEP lookup runs; it hosts the designer's animated progress bar and
 * fills its container once loaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    [ToolboxItem(false)]
    public partial class uscCepGALNONOR_Aguarde : UserControl
    {
        public uscCepGALNONOR_Aguarde()
        {
            InitializeComponent();
        }

        private void uscCepGALNONOR_Aguarde_Load(object sender, EventArgs e)
        {
            // Fill replaces the fixed 591x363 designer size, so the panel covers the form's
            // content area when added there.
            this.Dock = DockStyle.Fill;
        }
    }
}
