/*
 * Builds a ribbon window that shows two user controls, one for OP types and one for OP status,
 * inside a navigation menu component. Both controls are created once as fields, so switching
 * between menu items reuses the same instances. The constructor subscribes to the menu's selection
 * event before Inicializar_Componentes registers the items and selects the types control. When a
 * control is selected, the handler has it build its buttons into the shared ribbon page and load
 * its data.
 */
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using BriveVan.Componentes;


namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP {
    /// <summary>
    /// Tela de Manutenção de Tipos e Status das OPs
    /// </summary>
    public partial class frmManutencao_Tipo_Status_OP : DevExpress.XtraBars.Ribbon.RibbonForm {

        #region == Atributos ==

        #endregion


        #region == Construtores ==

        /// <summary>
        /// Construtor
        /// </summary>
        public frmManutencao_Tipo_Status_OP() {
            // The handler is attached before Inicializar_Componentes runs, so a selection event
            // raised while the menu is being filled and the first item selected is already
            // handled.
            InitializeComponent();
            //
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Tipo_Status_OP_CALTARIX_Selecionar;
            //
            Inicializar_Componentes();
        }


        /// <summary>
        /// Inicializar os componentes da tela.
        /// </summary>
        private void Inicializar_Componentes() {
            //
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_BeginUpdate();
            // Grupo: Cadastros.
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Adicionar_Grupo("Cadastros", null, true);
            // Each item carries its control instance; the selection handler later tells them apart
            // by the control's type, not by this caption.
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Adicionar_Item("Tipos de OP", myManutencao_Tipo_OP_Sintetico, true);
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Adicionar_Item("Status de OP", myManutencao_Status_OP_Sintetico, true);
            //
            caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_EndUpdate();
            //
            caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Selecionar_Item(myManutencao_Tipo_OP_Sintetico);
            //
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Exibir_Menu = true;
            // The menu is shown without its title, and the status bar created by the designer is
            // hidden.
            this.caltarixMenu_Navegacao_Tipo_Status_OP.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
            //
        }
        #endregion


        #region == Eventos da Árvore ==
        /// <summary>
        /// Both control types get the same page, ribbonPage_Principal, so each selection has the
        /// chosen control build its ribbon there before Carregar loads its data. A control of any
        /// other type is ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_Tipo_Status_OP_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            //
            if (e.Controle is uscManutencao_Tipo_OP_Sintetico) {
                ((uscManutencao_Tipo_OP_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Tipo_OP_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Status_OP_Sintetico) {
                ((uscManutencao_Status_OP_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Status_OP_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion

    }
}
