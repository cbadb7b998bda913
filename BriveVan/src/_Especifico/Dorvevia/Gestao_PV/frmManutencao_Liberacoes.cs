// Written from its callers: the main window's "GESTAOPV" menu record opens _Especifico.Dorvevia.Gestao_PV.frmManutencao_Liberacoes
// (mdiPrincipal.Uso_Interno.cs), and this folder's order-portfolio panel, uscDorvevia_Liberacoes_Carteira_Pedidos, takes the form
// that hosts it. As Faturamento's and Norratra's release screens of the same name host their portfolio panels, it gives the
// panel its ribbon page (Criar_Ribbon), sets the buttons (Gerenciar_Ribbon) and starts it (Carregar).
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
    public class frmManutencao_Liberacoes : RibbonForm
    {
        private readonly RibbonControl ribbon_Principal = new RibbonControl();
        private readonly RibbonPage ribbonPage_Principal = new RibbonPage { Text = "Principal" };
        private readonly uscDorvevia_Liberacoes_Carteira_Pedidos myCarteira;

        public frmManutencao_Liberacoes()
        {
            Text = "Gestão de Pedidos de Venda";
            ClientSize = new System.Drawing.Size(1100, 600);
            ribbon_Principal.Pages.Add(ribbonPage_Principal);
            Ribbon = ribbon_Principal;
            myCarteira = new uscDorvevia_Liberacoes_Carteira_Pedidos(this) { Dock = DockStyle.Fill };
            Controls.Add(myCarteira);
            Controls.Add(ribbon_Principal);

            myCarteira.Criar_Ribbon(ribbonPage_Principal);
            myCarteira.Gerenciar_Ribbon();
            myCarteira.Carregar();
        }
    }
}
