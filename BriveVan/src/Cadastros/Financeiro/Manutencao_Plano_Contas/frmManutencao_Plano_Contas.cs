/*
 * Hosts one account-maintenance user control inside the navigation menu component, in a "Contas"
 * item under an "Opções" group, and hides the menu, its title and the status bar so only that
 * control shows. The constructor attaches the selection handler and then builds the menu, which
 * selects the item. On selection, the handler has the control build its ribbon on the form's main
 * page and then load its data.
 */
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    public partial class frmManutencao_Plano_Contas : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        uscManutencao_Plano_Contas_Sintetico myManutencao_Contas = new uscManutencao_Plano_Contas_Sintetico();

        public frmManutencao_Plano_Contas()
        {
            InitializeComponent();
            // Attached before Inicializar_Componentes runs, so the handler is already in place
            // when that method selects the item.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas", myManutencao_Contas, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Selected only after CALTARIX_EndUpdate, once the item has been added.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Contas);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is handled, and each selection runs Criar_Ribbon and Carregar
            // again.
            if(e.Controle is uscManutencao_Plano_Contas_Sintetico)
            {
                ((uscManutencao_Plano_Contas_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Plano_Contas_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
