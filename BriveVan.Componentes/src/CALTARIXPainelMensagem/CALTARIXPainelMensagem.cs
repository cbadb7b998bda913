/*
 * A message panel with a system icon docked at the left and the text filling the rest. The text,
 * its font and its colour are exposed as properties, and the icon is chosen by type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPainelMensagem
{
    /// <summary>
    /// Painel de mensagem das telas: um ícone do tipo escolhido e o texto ao lado.
    /// </summary>
    [ToolboxItem(true)]
    public class CALTARIXPainelMensagem : DevExpress.XtraEditors.XtraUserControl
    {
        public enum eTipo_Icone
        {
            Alerta,
            Warning,
            Information,
            Avisos
        }

        private readonly PictureBox pictureBox_Icone;
        private readonly Label label_Mensagem;

        public CALTARIXPainelMensagem()
        {
            pictureBox_Icone = new PictureBox { Name = "pictureBox_Icone", Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage };
            label_Mensagem = new Label { Name = "label_Mensagem", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4) };
            // The Fill label is added before the Left picture box because WinForms docks the last
            // added control first, so the icon keeps its 40 pixels.
            Controls.Add(label_Mensagem);
            Controls.Add(pictureBox_Icone);
            CALTARIX_Ajustar_Icone(eTipo_Icone.Information);
        }

        [Category("CALTARIX")]
        public string CALTARIX_Mensagem
        {
            get => label_Mensagem.Text;
            set => label_Mensagem.Text = value;
        }

        [Category("CALTARIX")]
        public Font CALTARIX_Mensagem_Fonte
        {
            get => label_Mensagem.Font;
            set => label_Mensagem.Font = value;
        }

        [Category("CALTARIX")]
        public Color CALTARIX_Mensagem_ForeColor
        {
            get => label_Mensagem.ForeColor;
            set => label_Mensagem.ForeColor = value;
        }

        public void CALTARIX_Ajustar_Icone(eTipo_Icone Tipo)
        {
            // Only Information shows the information icon; Alerta, Warning and Avisos all get the
            // warning icon. Each call makes a new bitmap from the system icon.
            pictureBox_Icone.Image = (Tipo == eTipo_Icone.Information ? SystemIcons.Information : SystemIcons.Warning).ToBitmap();
        }
    }
}
