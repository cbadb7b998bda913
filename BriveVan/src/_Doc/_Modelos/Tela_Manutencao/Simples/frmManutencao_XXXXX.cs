/*
 * Hosts one maintenance screen inside a ribbon form. A navigation menu gets a single "Sintético"
 * item backed by one user-control instance created with the form, and the item is then selected.
 * When the menu reports a selection, the handler builds that control's ribbon buttons into the
 * main page and then loads the control. The menu, its title and the status bar are hidden, so only
 * the control and the ribbon remain visible.
 */
using BriveVan.Componentes;
using System.Windows.Forms;

namespace BriveVan._Doc._Modelos.Tela_Manutencao.Simples
{
    /// <summary>
    /// Tela para as demandas de XXXXX simples.
    /// </summary>
    public partial class frmManutencao_XXXXX : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region VARIÁVEIS

        // Tela sintética.
        private uscManutencao_XXXXX_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_XXXXX_Sintetico();

        #endregion VARIÁVEIS

        /// <summary>
        /// Cria uma nova instância de <see cref="frmManutencao_XXXXX"/>.
        /// </summary>
        public frmManutencao_XXXXX()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes selects the item, so it is in
            // place for any selection event that call raises.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        #region INICIALIZAÇÃO

        /// <summary>
        /// Inicializa os componentes visuais.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The group and item are added inside a BeginUpdate/EndUpdate pair so the menu applies
            // them as one batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // The item is selected only after EndUpdate, once the item exists in the menu.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        #endregion INICIALIZAÇÃO

        #region EVENTOS

        /// <summary>
        /// Selecionar alguma opção do menu.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Sintético.
            if (e.Controle is uscManutencao_XXXXX_Sintetico ucSintetico)
            {
                // The ribbon is built before Carregar, because Carregar's first-time setup updates
                // the enabled state of these buttons.
                ucSintetico.Criar_Ribbon(ribbonPage_Principal);
                ucSintetico.Carregar();
            }
        }

        #endregion EVENTOS
    }
}
