using BriveVan._Especifico.FENVETOR.Financeiro.Analise_Profissional;
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon; // Necessário para RibbonPage

namespace BriveVan._Especifico.FENVETOR.Financeiro.Analise_Profissional
{
    public partial class frmAnalise_Profissional : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscAnalise_Profissional_Painel myAnalise_Profissional_Painel = new uscAnalise_Profissional_Painel();

        public frmAnalise_Profissional()
        {
            InitializeComponent();

            // Inscreve-se no evento CALTARIX_Selecionar do menu de navegação
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Group and item are added between begin and end update so the menu refreshes once.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myAnalise_Profissional_Painel, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();


            // Selecting the panel raises CALTARIX_Selecionar, which builds the ribbon commands and
            // loads the data, so the handler must already be subscribed and the item already
            // added.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myAnalise_Profissional_Painel);

            // The menu and title are hidden because the window only ever shows this one panel.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        // Evento chamado sempre que o usuário seleciona um controle no menu
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Se o controle selecionado for do tipo esperado, podemos informar o ribbon da página
            if (e.Controle is uscAnalise_Profissional_Painel)
            {
                // Criar_Ribbon runs before Carregar so the panel's commands are on the page when
                // its data loads.
                var uc = (uscAnalise_Profissional_Painel)e.Controle;

                // Antes de mostrar o usuário, pedimos para o próprio User Control criar o Ribbon:
                uc.Criar_Ribbon(ribbonPage_Principal);

                uc.Carregar();
            }
        }
    }
}
