/*
 * Builds a form that shows one tax-assessment summary control through a navigation menu. The
 * constructor subscribes to the menu's selection event before filling the menu, so the selection
 * made during setup can reach the handler. The handler adds the selected control's commands to the
 * main ribbon page and then loads its data.
 */
using System.Windows.Forms;
using BriveVan.Componentes;

namespace BriveVan.Fiscal.Apuracao_Impostos
{
    public partial class frmManutencao_Apuracao_Impostos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region "Variaveis locais"

        /// <summary>
        /// The same instance is registered as the menu item and then used to select it, so it must
        /// stay one object.
        /// </summary>
        private uscManutencao_Apuracao_Impostos_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Apuracao_Impostos_Sintetico();

        #endregion

        #region "Construtores"

        public frmManutencao_Apuracao_Impostos()
        {
            InitializeComponent();

            // Subscribing after setup could miss the initial selection.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        #endregion

        #region "Funções Locais"

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // Enviando opções do menu de navegação.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecinando uma opção para inicializar o navegador.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            // Hidden once selection is done, leaving only the selected control visible.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu  = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        #endregion

        #region "Eventos"

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control type is ignored.
            if (e.Controle is uscManutencao_Apuracao_Impostos_Sintetico)
            {
                (e.Controle as uscManutencao_Apuracao_Impostos_Sintetico).Criar_Ribbon(ribbonPage_Principal);
                (e.Controle as uscManutencao_Apuracao_Impostos_Sintetico).Carregar();
            }
        }

        #endregion
    }
}
