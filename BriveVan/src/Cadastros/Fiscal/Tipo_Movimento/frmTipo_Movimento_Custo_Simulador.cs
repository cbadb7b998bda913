// Written from its caller: uscTipo_Movimento_Custo opens it (new, Carregar(movement type ID, code, formula, import formula) ==
// true, then ShowDialog); the form stands in no part of the first commit. It hosts uscTipo_Movimento_Custo_Simulador, hands it
// the values and returns what the panel's Carregar returns (false: the simulation failed and the panel showed the error).
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    public class frmTipo_Movimento_Custo_Simulador : XtraForm
    {
        private readonly uscTipo_Movimento_Custo_Simulador uscSimulador = new uscTipo_Movimento_Custo_Simulador { Dock = DockStyle.Fill };

        public frmTipo_Movimento_Custo_Simulador()
        {
            Text = "Simulador de custo";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(uscSimulador);
        }

        public bool Carregar(int iTipo_Movimento_ID, string sTipo_Movimento_Codigo, string sFormula, string sFormula_Importacao)
        {
            Text = "Simulador de custo - tipo de movimento " + sTipo_Movimento_Codigo;
            uscSimulador.Tipo_Movimento_ID = iTipo_Movimento_ID;
            uscSimulador.Formula = sFormula;
            uscSimulador.Formula_Importacao = sFormula_Importacao;
            return uscSimulador.Carregar();
        }
    }
}
