// Written from its caller (frmCepGALNONOR): the error panel of the CEP lookup, beside uscCepGALNONOR_Aguarde; it shows
// the message the form sets.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    [ToolboxItem(false)]
    public partial class uscCepGALNONOR_Erro : UserControl
    {
        private readonly LabelControl labelControl_Erro = new LabelControl { Dock = DockStyle.Fill };

        public uscCepGALNONOR_Erro()
        {
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.labelControl_Erro);
        }

        public string Erro { get => this.labelControl_Erro.Text; set => this.labelControl_Erro.Text = value; }
    }
}
