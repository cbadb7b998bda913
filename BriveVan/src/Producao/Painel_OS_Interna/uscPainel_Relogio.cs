/*
 * Shows the current date and time on a digital gauge, refreshed each second by a timer started at
 * construction; any error while formatting or drawing is ignored.
 */
using System;

namespace BriveVan.Producao.Painel_OS_Interna {
  public partial class uscPainel_Relogio : System.Windows.Forms.UserControl {
    public uscPainel_Relogio() {
      InitializeComponent();

      timer_Relogio.Tick += (s, ev) => {
        try {
          digitalGauge_Relogio.Text = DateTime.Now.ToString("dd/MM-HH:mm:ss");
        }
        catch {
        }
      };
      Inicializar_Componentes();
    }


    private void Inicializar_Componentes() {
      this.Dock = System.Windows.Forms.DockStyle.Right;
      timer_Relogio.Enabled = true;
    }
  }
}
