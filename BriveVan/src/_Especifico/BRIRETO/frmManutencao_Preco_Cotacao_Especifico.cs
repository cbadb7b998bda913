/*
 * Turns the form into a host for one synthetic price-maintenance user control, shown through the
 * navigation menu. The constructor runs the designer layout, attaches the menu's selection handler
 * and then fills the menu with a single group and item that point to that control, selecting it.
 * The handler lets the selected control build its ribbon items on the form's main page and load
 * its data. Hiding the menu, its title and the status bar leaves the control as the whole form
 * body.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan._Especifico.BRIRETO
{
    public partial class frmManutencao_Preco_Cotacao : RibbonForm
    {
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;
        private uscManutencao_Preco_Contato_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Preco_Contato_Sintetico();

        public frmManutencao_Preco_Cotacao()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes selects the item, so a
            // selection event raised there reaches it.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true, "", null, null);
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu  = false;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Sintético
            if (e.Controle is uscManutencao_Preco_Contato_Sintetico) {
                ((uscManutencao_Preco_Contato_Sintetico)(e.Controle)).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Preco_Contato_Sintetico)(e.Controle)).Carregar();
            }
        }
    }
}
