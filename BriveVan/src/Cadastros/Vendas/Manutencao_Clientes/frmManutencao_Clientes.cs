/*
 * Hosts a client maintenance screen whose side navigation menu switches among four views: summary,
 * movement and inactivity, billing cycle, and financial and credit. One filter control is shared
 * by all four views. Choosing a menu item makes that view put its commands on the single ribbon
 * page, load its data and then load the filter. Pressing update in the filter refreshes only the
 * view that is currently selected in the menu. The summary view can also ask to refresh itself,
 * passing the ID of its selected item.
 */
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public partial class frmManutencao_Clientes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The one filter instance shared by every view; the constructor routes its update event to
        /// whichever view is showing.
        /// </summary>
        private uscManutencao_Clientes_Filtro myManutencao_Clientes_Filtro = new uscManutencao_Clientes_Filtro();
        private uscManutencao_Clientes_Sintetico myManutencao_Clientes_Sintetico = new uscManutencao_Clientes_Sintetico();
        private uscManutencao_Clientes_Movimento myManutencao_Clientes_Movimento = new uscManutencao_Clientes_Movimento();
        private uscManutencao_Clientes_Ciclo_Faturamento myManutencao_Clientes_Ciclo_Faturamento = new uscManutencao_Clientes_Ciclo_Faturamento();
        private uscManutencao_Clientes_Financeiro myManutencao_Clientes_Financeiro = new uscManutencao_Clientes_Financeiro();
        public frmManutencao_Clientes()
        {
            InitializeComponent();
            this.uscMenu_Navegacao_Clientes.CALTARIX_Selecionar += UscMenu_Navegacao_Clientes_CALTARIX_Selecionar;
            this.myManutencao_Clientes_Filtro.CALTARIX_Atualizar_Grid += (s, e) => 
            {
                // Dispatches by the type of the menu's current control; if that control matches
                // none of the four views, the update does nothing. Only the summary refresh takes
                // a first argument, and this path passes an empty string.
                if (this.uscMenu_Navegacao_Clientes.CALTARIX_UserControl_Selecionado is uscManutencao_Clientes_Sintetico)
                    this.myManutencao_Clientes_Sintetico.Atualizar_Grid(string.Empty, false);
                else if (this.uscMenu_Navegacao_Clientes.CALTARIX_UserControl_Selecionado is uscManutencao_Clientes_Movimento)
                    this.myManutencao_Clientes_Movimento.Atualizar_Grid(false);
                else if (this.uscMenu_Navegacao_Clientes.CALTARIX_UserControl_Selecionado is uscManutencao_Clientes_Ciclo_Faturamento)
                    this.myManutencao_Clientes_Ciclo_Faturamento.Atualizar_Grid(false);
                else if (this.uscMenu_Navegacao_Clientes.CALTARIX_UserControl_Selecionado is uscManutencao_Clientes_Financeiro)
                    this.myManutencao_Clientes_Financeiro.Atualizar_Grid(false);
            };
            this.myManutencao_Clientes_Sintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // Unlike the filter path, this call passes the item ID carried by the view's own
                // event instead of an empty string.
                this.myManutencao_Clientes_Sintetico.Atualizar_Grid(e.ID_Item_Selecionado, false);
            };
            // Must run after the handlers above are attached, because selecting the first item
            // below raises CALTARIX_Selecionar, and that is what builds the ribbon and loads the
            // summary view.
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Wire the filter before any view is added or selected, since every view's load and
            // filter steps read CALTARIX_Componente_Filtro.
            this.myManutencao_Clientes_Sintetico.CALTARIX_Componente_Filtro = myManutencao_Clientes_Filtro;
            this.myManutencao_Clientes_Movimento.CALTARIX_Componente_Filtro = myManutencao_Clientes_Filtro;
            this.myManutencao_Clientes_Ciclo_Faturamento.CALTARIX_Componente_Filtro = myManutencao_Clientes_Filtro;
            this.myManutencao_Clientes_Financeiro.CALTARIX_Componente_Filtro = myManutencao_Clientes_Filtro;

            // Groups and items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate, in
            // the order shown.
            this.uscMenu_Navegacao_Clientes.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Grupo("Visualizações", null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Clientes_Sintetico, true, "", null, null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Grupo("Consultas", null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Item("Movimento e Inatividade", this.myManutencao_Clientes_Movimento, true, "", null, null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Item("Ciclo de Faturamento", this.myManutencao_Clientes_Ciclo_Faturamento, true, "", null, null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_Adicionar_Item("Financeiro e Crédito", this.myManutencao_Clientes_Financeiro, true, "", null, null);
            this.uscMenu_Navegacao_Clientes.CALTARIX_EndUpdate();

            this.uscMenu_Navegacao_Clientes.CALTARIX_Selecionar_Item(this.myManutencao_Clientes_Sintetico);
            // These menu display settings are applied after the first selection has already loaded
            // the summary view.
            this.uscMenu_Navegacao_Clientes.CALTARIX_Exibir_Menu= true;
            this.uscMenu_Navegacao_Clientes.CALTARIX_Exibir_Titulo = false;
            // The status bar stays hidden even though the designer registers it as the form's
            // StatusBar.
            this.ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Clientes_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every branch runs the same three steps in the same order: the view adds its commands
            // to the shared ribbon page, loads its data, then loads the filter. The summary branch
            // casts e.Controle while the other branches use their fields. Both refer to the same
            // instances, because the fields are the controls registered with the menu.
            if (e.Controle is uscManutencao_Clientes_Sintetico)
            {
                ((uscManutencao_Clientes_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Clientes_Sintetico)e.Controle).Carregar();
                ((uscManutencao_Clientes_Sintetico)e.Controle).Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Clientes_Movimento)
            {
                this.myManutencao_Clientes_Movimento.Criar_Ribbon(this.ribbonPage_Principal);
                this.myManutencao_Clientes_Movimento.Carregar();
                this.myManutencao_Clientes_Movimento.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Clientes_Ciclo_Faturamento)
            {
                this.myManutencao_Clientes_Ciclo_Faturamento.Criar_Ribbon(this.ribbonPage_Principal);
                this.myManutencao_Clientes_Ciclo_Faturamento.Carregar();
                this.myManutencao_Clientes_Ciclo_Faturamento.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Clientes_Financeiro)
            {
                this.myManutencao_Clientes_Financeiro.Criar_Ribbon(this.ribbonPage_Principal);
                this.myManutencao_Clientes_Financeiro.Carregar();
                this.myManutencao_Clientes_Financeiro.Carregar_Filtro();
            }
        }
    }
}
