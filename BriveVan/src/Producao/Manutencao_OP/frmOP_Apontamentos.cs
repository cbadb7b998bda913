// Written from its caller (uscManutencao_OP_Programacoes.cs, "Apontamentos" of the focused programming): the window of
// a production-order programming's appointments. It docks the appointments panel the order screen also uses
// (uscOP_Apontamentos: the route summary and the entries, editable or not as the caller says) and loads it for the
// programming it is given.
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmOP_Apontamentos : XtraForm
    {
        private readonly uscOP_Apontamentos myUscOP_Apontamentos;

        public frmOP_Apontamentos(clsOrdem_Producao_Programacao objProgramacao, bool bEditavel)
        {
            Text = "Apontamentos da Programação " + objProgramacao.ID;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 600);
            myUscOP_Apontamentos = new uscOP_Apontamentos(bEditavel) { Dock = DockStyle.Fill };
            Controls.Add(myUscOP_Apontamentos);
            Load += (s, e) => myUscOP_Apontamentos.Carregar(objProgramacao);
        }
    }
}
