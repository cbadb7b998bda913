using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes
{
    /// <summary>
    /// Painel de instruções das telas: mostra uma mensagem num rótulo que ocupa o painel.
    /// </summary>
    [ToolboxItem(true)]
    public class CALTARIXPainelInfo : DevExpress.XtraEditors.XtraUserControl
    {
        public CALTARIXPainelInfo()
        {
            CALTARIX_Controle_labelControl_Info = new DevExpress.XtraEditors.LabelControl
            {
                Name = "labelControl_Info",
                Dock = DockStyle.Fill,
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical,
                Padding = new Padding(4)
            };
            BackColor = SystemColors.Info;
            Controls.Add(CALTARIX_Controle_labelControl_Info);
        }

        /// <summary>O rótulo da mensagem; as telas mudam sua fonte e seu texto.</summary>
        [Browsable(false)]
        public DevExpress.XtraEditors.LabelControl CALTARIX_Controle_labelControl_Info { get; }

        [Category("CALTARIX")]
        public string CALTARIX_Mensagem
        {
            get => CALTARIX_Controle_labelControl_Info.Text;
            set => CALTARIX_Controle_labelControl_Info.Text = value;
        }
    }
}
