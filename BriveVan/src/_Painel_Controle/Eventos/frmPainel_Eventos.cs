using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Eventos
{
    /// <summary>
    /// Event panel of the control panel (opened by frmPainel_Controle and by Util.Seguranca.Exibir_Log for one
    /// source): the event log of Fonte_Especifica, or of every source when it is empty.
    /// </summary>
    public class frmPainel_Eventos : DevExpress.XtraEditors.XtraForm
    {
        private uscEventos_Log myLog = new uscEventos_Log { Dock = DockStyle.Fill };

        /// <summary>Only the events of this source (clsCALTARIX_Evento.Fonte).</summary>
        public string Fonte_Especifica { get; set; } = string.Empty;

        public frmPainel_Eventos()
        {
            Text = "Eventos";
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(myLog);
            Load += (s, e) =>
            {
                if (!string.IsNullOrEmpty(Fonte_Especifica))
                    Text += " - " + Fonte_Especifica;
            };
        }
    }
}
