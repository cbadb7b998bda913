/*
 * Shows one navigation item inside a ribbon form. The constructor builds the designer layout,
 * attaches the selection handler, then fills the navigation control with one group and one item
 * whose content is the synthetic positions control. Selecting that item makes the control build
 * its ribbon on this form's page and load its data. Afterwards the menu, title and status bar are
 * switched off.
 */
using BriveVan.Componentes;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento {
    public partial class frmManutencao_Posicoes_Orcamento : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// The same instance is both registered as the item's content and passed to
        /// CALTARIX_Selecionar_Item, so the selection targets exactly the item just added.
        /// </summary>
        uscManutencao_Posicoes_Orcamento_Sintetico myManutencao_Posicoes_Orcamento_Sintetico = new uscManutencao_Posicoes_Orcamento_Sintetico();

        public frmManutencao_Posicoes_Orcamento() {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so that, if selecting the item there
            // raises CALTARIX_Selecionar, the handler is already attached.
            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Posicoes_Orcamento_CALTARIX_Selecionar;
            
            Inicializar_Componentes();
        }

        #region METODOS PRIVADOS
        private void Inicializar_Componentes() {
            // The group and item are added inside one BeginUpdate/EndUpdate batch, and selection
            // happens only after EndUpdate has closed it.
            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Adicionar_Grupo("Cadastros", null, true);
            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Adicionar_Item("Posições", myManutencao_Posicoes_Orcamento_Sintetico, true);

            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Selecionar_Item(myManutencao_Posicoes_Orcamento_Sintetico);

            // Menu and title are turned off only after the item has been selected.
            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Posicoes_Orcamento.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        #endregion

        #region EVENTOS
        private void CaltarixMenu_Navegacao_Posicoes_Orcamento_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Any other selected control is ignored. For the positions control, Criar_Ribbon gets
            // this form's page before Carregar loads the data.
            if (e.Controle is uscManutencao_Posicoes_Orcamento_Sintetico) {
                ((uscManutencao_Posicoes_Orcamento_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Posicoes_Orcamento_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion
    }
}
