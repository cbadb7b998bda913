// Written from its caller (uscManutencao_Contratos_Sintetico, "Detalhes"): the window of one contract, opened as an
// MDI child; Carregar loads the contract (Negocios Contrato) and hands it to uscContrato_Main.
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public class frmContrato : XtraForm
    {
        private uscContrato_Main myContrato_Main = new uscContrato_Main();

        public frmContrato()
        {
            Name = "frmContrato";
            Text = "Contrato";
            ClientSize = new System.Drawing.Size(1000, 600);
            myContrato_Main.Dock = DockStyle.Fill;
            Controls.Add(myContrato_Main);
        }

        public void Carregar(clsContrato contrato)
        {
            Contrato objContrato = new Contrato();
            System.AggregateException objErro = objContrato.Carregar(contrato);
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            Text = "Contrato " + objContrato.Cabecalho?.Contrato?.Numero;
            myContrato_Main.Carregar(objContrato);
        }
    }
}
