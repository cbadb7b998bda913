/*
 * Shows one uscManutencao_Lancamento control in a ribbon form through the navigation menu
 * component. The constructor builds the designer controls, subscribes to the menu's selection
 * event, then adds and selects the control and hides the menu, its title and the status bar. When
 * the menu reports that a control of that type was selected, the handler passes the main ribbon
 * page to Criar_Ribbon and then calls Carregar.
 */
using System.Windows.Forms;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    public partial class frmManutencao_Lancamentos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        uscManutencao_Lancamento myManutencao_Lancamento = new uscManutencao_Lancamento();

        public frmManutencao_Lancamentos()
        {
            InitializeComponent();
            // Subscribed before Inicializar_Componentes so that a selection made there can reach
            // the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
		private void Inicializar_Componentes()
        {
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Lancamento);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Lancamento);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Lancamento)
            {
                ((uscManutencao_Lancamento)(e.Controle)).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Lancamento)(e.Controle)).Carregar();
            }
        }
        
    }
}
