/*
 * Shows one payment-condition maintenance control inside a navigation menu on a ribbon form. The
 * constructor builds the designer layout, attaches the menu's selection handler, then registers
 * and selects the single item. The handler is attached before that selection in
 * Inicializar_Componentes, so a selection event raised there reaches it. The handler then lets the
 * control add its commands to the main ribbon page and load its data.
 */
namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public partial class frmManutencao_Condicao_Pagamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscManutencao_Condicao_Pagamento myUscManutencao_Condicao_Pagamento
            = new uscManutencao_Condicao_Pagamento();

        public frmManutencao_Condicao_Pagamento()
        {
        InitializeComponent();

            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Selecionar += UscMenu_Navegacao_Condicao_Pagamento_CALTARIX_Selecionar;

            this.Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_Condicao_Pagamento_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the maintenance control is handled; any other control reported by the menu is
            // ignored. Criar_Ribbon runs before Carregar.
            if (e.Controle is uscManutencao_Condicao_Pagamento)
            {
                ((uscManutencao_Condicao_Pagamento)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Condicao_Pagamento)e.Controle).Carregar();
            }
        }

        private void Inicializar_Componentes()
        {
            // The group is added with no control (null), and the one item maps to the shared field
            // instance.
            uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Adicionar_Grupo("Opções", null);
            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Condicao_Pagamento, true);
            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_EndUpdate();

            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Selecionar_Item(myUscManutencao_Condicao_Pagamento);
            // These are set after the item is selected, so the selected control stays in place
            // while the menu and title are hidden.
            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao_Condicao_Pagamento.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }
    }
}
