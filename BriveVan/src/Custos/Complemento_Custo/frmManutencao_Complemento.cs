/*
 * Shows a single synthetic maintenance view in a ribbon form through the navigation control. The
 * constructor builds the designer layout and subscribes to the control's selection event. It then
 * registers one group holding one item, selects that item, and hides the menu, title and status
 * bar. On selection, the handler adds the view's commands to the main ribbon page and then loads
 * the view's data.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan._Componentes;

namespace BriveVan.Custos.Complemento_Custo
{
    public partial class frmManutencao_Complemento : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Complemento;
        /// <summary>
        /// Created together with the form, so the instance registered as the item is the same one
        /// that is selected later.
        /// </summary>
        private uscManutencao_Complemento_Sintetico myManutencao_Complemento_Sintetico = new uscManutencao_Complemento_Sintetico();

        public frmManutencao_Complemento()
        {
            InitializeComponent();
            // The handler must be attached before Inicializar_Componentes runs, because selecting
            // the item there raises CALTARIX_Selecionar; attached later, the first view would get
            // no ribbon and no data.
            this.uscMenu_Navegacao_Complemento.CALTARIX_Selecionar += UscMenu_Navegacao_Complemento_CALTARIX_Selecionar;
            Inicializar_Componentes();

        }

        private void Inicializar_Componentes()
        {
            this.uscMenu_Navegacao_Complemento.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Complemento.CALTARIX_Adicionar_Grupo("Opções", null);

            this.uscMenu_Navegacao_Complemento.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Complemento_Sintetico, true, "", null, null);

            this.uscMenu_Navegacao_Complemento.CALTARIX_EndUpdate();
            // Selection comes after EndUpdate, so the item is already registered when it is
            // chosen.
            this.uscMenu_Navegacao_Complemento.CALTARIX_Selecionar_Item(this.myManutencao_Complemento_Sintetico);

            this.uscMenu_Navegacao_Complemento.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao_Complemento.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }
        private void UscMenu_Navegacao_Complemento_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored, and Criar_Ribbon runs before Carregar for
            // the synthetic view.
            if (e.Controle is uscManutencao_Complemento_Sintetico)
            {
                ((uscManutencao_Complemento_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Complemento_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
