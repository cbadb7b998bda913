/*
 * A ribbon form that hosts a navigation menu with four Drummer APS pages: tables, production
 * orders, purchase orders and the integration log. Each page is created once as a field and
 * reused. When a page is selected, the handler has it add its buttons to the shared "Principal"
 * ribbon page and then load its data. The selection handler is attached before the menu is filled.
 */
using BriveVan.Componentes;

namespace BriveVan.Integracoes.Drummer
{
    public partial class frmDrummer_APS : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// All four instances live as long as the form. The handler gets the same instance back in
        /// e.Controle and tells the pages apart by type.
        /// </summary>
        private uscDrummer_APS_Tabelas myDrummer_APS_Tabelas = new uscDrummer_APS_Tabelas();
        private uscDrummer_APS_Log myDrummer_APS_Log = new uscDrummer_APS_Log();
        private uscDrummer_APS_OP myDrummer_APS_OP = new uscDrummer_APS_OP();
        private uscDrummer_APS_PC myDrummer_APS_PC = new uscDrummer_APS_PC();

        public frmDrummer_APS()
        {
            InitializeComponent();
            // Attached before Inicializar_Componentes so that the selection made there can reach
            // the handler.
            this.uscMenu_Navegacao_Drummer.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_Drummer_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and the four items are added between BeginUpdate and EndUpdate, with the
            // group added first.
            this.uscMenu_Navegacao_Drummer.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Grupo("Opções");

            this.uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Tabelas Integradas", this.myDrummer_APS_Tabelas);
            this.uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Ordens de Produção", this.myDrummer_APS_OP);
            this.uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Pedidos de Compra", this.myDrummer_APS_PC); 
            this.uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Log de Integração", this.myDrummer_APS_Log);
            
            this.uscMenu_Navegacao_Drummer.CALTARIX_EndUpdate();
            // Selected after CALTARIX_EndUpdate so all items have been added first. This makes Tabelas
            // Integradas the opening page.
            this.uscMenu_Navegacao_Drummer.CALTARIX_Selecionar_Item(this.myDrummer_APS_Tabelas);
            
            this.uscMenu_Navegacao_Drummer.CALTARIX_Exibir_Menu = true;
            this.uscMenu_Navegacao_Drummer.CALTARIX_Exibir_Titulo = true;
            // The designer assigns this status bar to the ribbon and the form; it is hidden here.
            this.ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Drummer_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every page gets the same two steps in the same order: Criar_Ribbon on
            // ribbonPage_Principal, then Carregar. A control of any other type is ignored.
            if (e.Controle is uscDrummer_APS_Tabelas)
            {
                ((uscDrummer_APS_Tabelas)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscDrummer_APS_Tabelas)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_Log)
            {
                ((uscDrummer_APS_Log)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscDrummer_APS_Log)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_OP)
            {
                ((uscDrummer_APS_OP)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscDrummer_APS_OP)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_PC)
            {
                ((uscDrummer_APS_PC)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscDrummer_APS_PC)e.Controle).Carregar();
            }
        }
    }
}
