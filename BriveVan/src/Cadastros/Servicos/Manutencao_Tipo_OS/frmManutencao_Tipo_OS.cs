/*
 * Shows a single navigation entry, the synthetic view of service order types, inside a ribbon
 * form. The constructor subscribes to the navigation control's selection event before
 * Inicializar_Componentes builds the menu and selects that view. The handler therefore exists for
 * that first selection, whenever the control raises it. Afterwards the menu, the title and the
 * status bar are hidden, so the view fills the form under the ribbon.
 */
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Servicos.Manutencao_Tipo_OS
{
    public partial class frmManutencao_Tipo_OS : RibbonForm
    {
        uscManutencao_Tipo_OS_Sintetico myManutencao_Tipo_OS_Sintetico = new uscManutencao_Tipo_OS_Sintetico();

        public frmManutencao_Tipo_OS()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so the handler is already attached when
            // CALTARIX_Selecionar_Item runs.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Tipo_OS_Sintetico, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Tipo_OS_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the synthetic user control is handled. Criar_Ribbon comes before Carregar so
            // the ribbon buttons exist when loading refreshes their enabled state.
            if (e.Controle is uscManutencao_Tipo_OS_Sintetico)
            {
                ((uscManutencao_Tipo_OS_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Tipo_OS_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
