// Written from its caller (no part holds it): the pre-note parameters tab (uscRecebimento_Pre_Nota) opens it with an
// empty key as a dialog from its "Log" button. It lists the severity changes of the pre-note checks, the events that
// Negocios' Pre_DFe_NFe_Validador_Severidade registers (source "Pre_DFe_NFe_Validador_Severidade", key = the check's
// ID; an empty key is every check), in the program's event log panel (Eventos/uscEventos_Log).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan._Painel_Controle.Eventos;

namespace BriveVan._Painel_Controle.Parametros.Recebimento
{
    public class frmPre_Nota_Criticas_Log : XtraForm
    {
        private readonly uscEventos_Log myUscEventos_Log = new uscEventos_Log { Dock = DockStyle.Fill };

        public frmPre_Nota_Criticas_Log(string sChave)
        {
            Controls.Add(myUscEventos_Log);
            ClientSize = new Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pré-Nota - Log de Alterações das Críticas";
            myUscEventos_Log.Carregar_Pre_Nota_Criticas(sChave);
        }
    }
}
