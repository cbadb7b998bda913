// Written from its caller (uscAZ_Apuracao_Vendas_Sintetico): the detail window of one sales settlement stands in no
// part. The list loads the settlement and hands it in; the window shows its data (as the program's information
// windows do) and opens as an MDI child, so several can be open at once.
using System.Windows.Forms;
using BriveVan.Objetos._Especifico.AZ;

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    public class frmAZ_Apuracao_Vendas_Detalhe : DevExpress.XtraEditors.XtraForm
    {
        private PropertyGrid propertyGrid_Apuracao = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false, Name = "propertyGrid_Apuracao" };

        public frmAZ_Apuracao_Vendas_Detalhe()
        {
            Text = "Apuração de vendas";
            Width = 700;
            Height = 600;
            Controls.Add(propertyGrid_Apuracao);
        }

        public void Carregar(clsApuracao_Vendas objApuracao)
        {
            Text = "Apuração de vendas " + objApuracao.ID;
            propertyGrid_Apuracao.SelectedObject = objApuracao;
        }
    }
}
