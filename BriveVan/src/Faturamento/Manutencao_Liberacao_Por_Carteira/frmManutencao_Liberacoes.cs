/*
 * Hosts two listing views in a navigation menu and lets whichever one is selected work with the
 * form's single ribbon page. The constructor builds the designer layout, registers the selection
 * handler, then fills the menu and selects the first view. On each selection, the handler finds
 * the view's concrete type and calls its Criar_Ribbon, Gerenciar_Ribbon and Carregar methods, in
 * that order. Both views are created once, as fields of the form.
 */
using BriveVan.Componentes;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    public partial class frmManutencao_Liberacoes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both views exist before the menu
        /// receives them.
        /// </summary>
        uscManutencao_Liberacoes_Carteira_Pedidos myCarteira_Analitica = new uscManutencao_Liberacoes_Carteira_Pedidos();
        uscManutencao_Liberacoes_Solicitacoes mySolicitacoes           = new uscManutencao_Liberacoes_Solicitacoes();

        public frmManutencao_Liberacoes()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so the initial CALTARIX_Selecionar_Item
            // call raises this handler and builds the ribbon and data for the first view.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }
        void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Listagem Analítica de Pedidos Pendentes", myCarteira_Analitica);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Listagem de Solicitações para Faturamento", mySolicitacoes);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the pending-orders view here makes it the first view shown.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myCarteira_Analitica);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // A control of neither type is ignored. In both branches, Criar_Ribbon gets the same
            // ribbonPage_Principal before Gerenciar_Ribbon and Carregar are called.
            if (e.Controle is uscManutencao_Liberacoes_Carteira_Pedidos)
            {
                ((uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Gerenciar_Ribbon();
                ((uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Liberacoes_Solicitacoes)
            {
                ((uscManutencao_Liberacoes_Solicitacoes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Liberacoes_Solicitacoes)e.Controle).Gerenciar_Ribbon();
                ((uscManutencao_Liberacoes_Solicitacoes)e.Controle).Carregar();
            }
        }
    }
}
