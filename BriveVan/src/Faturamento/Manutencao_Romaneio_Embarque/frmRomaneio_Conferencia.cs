// Written from its caller: uscManutencao_Romaneio_Embarque_Sintetico's "Validar" sets Roemb_ID, calls Carregar and shows
// it. The checking of a shipment manifest's labels is the panel beside it in this folder, uscRomaneio_Conferencia (same
// Roemb_ID and Carregar, and the grid zoom its host drives): the form docks that panel, hands it the manifest and maps
// Ctrl + / Ctrl - / Ctrl 0 to its ZoomIn, ZoomOut and ZoomReset.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public class frmRomaneio_Conferencia : XtraForm
    {
        private readonly uscRomaneio_Conferencia myConferencia = new uscRomaneio_Conferencia { Dock = DockStyle.Fill };

        public int Roemb_ID { get; set; } = int.MinValue;

        public frmRomaneio_Conferencia()
        {
            Text = "Conferência do Romaneio de Embarque";
            WindowState = FormWindowState.Maximized;
            KeyPreview = true;
            Controls.Add(myConferencia);
            KeyDown += (s, e) =>
            {
                if (!e.Control) return;
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus) myConferencia.ZoomIn();
                else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus) myConferencia.ZoomOut();
                else if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0) myConferencia.ZoomReset();
            };
        }

        public void Carregar()
        {
            myConferencia.Roemb_ID = Roemb_ID;
            myConferencia.Carregar();
            Text = "Conferência do Romaneio de Embarque - " + Roemb_ID;
        }
    }
}
