/*
 * Shows the maintenance screen for activity branches inside a navigation menu that hosts a single
 * summary page. The form builds the menu with one group and one item, selects that item, and then
 * hides the menu, its title and the status bar. When the summary control is selected, the handler
 * builds that control's ribbon commands and loads its data.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Ramos
{
    public partial class frmManutencao_Ramos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscManutencao_Ramos_Sintetico myManutencao_Ramos_Sintetico = new uscManutencao_Ramos_Sintetico();

        public frmManutencao_Ramos()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes, so any selection event
            // raised by the selection there already reaches it.
            caltarixMenu_Navegacao_Departamento.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Departamento_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_Departamento.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_Departamento.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao_Departamento.CALTARIX_Adicionar_Item("Sintético", myManutencao_Ramos_Sintetico);
            caltarixMenu_Navegacao_Departamento.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao_Departamento.CALTARIX_Selecionar_Item(myManutencao_Ramos_Sintetico);

            caltarixMenu_Navegacao_Departamento.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Departamento.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_Departamento_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the summary control is handled: its ribbon goes onto the form's main page
            // before Carregar runs, and any other selected control is ignored.
            if (e.Controle is uscManutencao_Ramos_Sintetico) { ((uscManutencao_Ramos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal); ((uscManutencao_Ramos_Sintetico)e.Controle).Carregar(); }
        }
    }
}
