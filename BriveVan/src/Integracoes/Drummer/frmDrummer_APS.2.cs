/*
 * Hosts a navigation menu with four Drummer APS panels: integrated tables, production orders,
 * purchase orders and integration log. Each panel is created once as a field, and that same
 * instance is registered as a menu item. When the menu reports a selection, the handler finds the
 * panel by its runtime type, builds the panel's buttons on the shared "Principal" ribbon page,
 * then has it load its data. The handler is attached before the menu is filled, so the initial
 * selection already goes through this path.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan.Integracoes.Drummer
{
    public partial class frmDrummer_APS : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each panel lives for the whole form, so switching back to a panel reuses the same
        /// instance rather than creating a new one.
        /// </summary>
        uscDrummer_APS_Tabelas myDrummer_APS_Tabelas = new uscDrummer_APS_Tabelas();
        uscDrummer_APS_Log myDrummer_APS_Log = new uscDrummer_APS_Log();
        uscDrummer_APS_OP myDrummer_APS_OP = new uscDrummer_APS_OP();
        uscDrummer_APS_PC myDrummer_APS_PC = new uscDrummer_APS_PC();

        public frmDrummer_APS()
        {
            InitializeComponent();

            // Attached before Inicializar_Componentes runs, so any selection event raised while
            // the menu is being filled reaches the handler.
            uscMenu_Navegacao_Drummer.CALTARIX_Selecionar += UscMenu_Navegacao_Drummer_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Drummer.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Grupo("Opções");
            uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Tabelas Integradas", myDrummer_APS_Tabelas, true);
            uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Ordens de Produção", myDrummer_APS_OP, true);
            uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Pedidos de Compra", myDrummer_APS_PC, true);
            uscMenu_Navegacao_Drummer.CALTARIX_Adicionar_Item("Log de Integração", myDrummer_APS_Log, true);

            uscMenu_Navegacao_Drummer.CALTARIX_EndUpdate();

            // Selecting an item after EndUpdate raises CALTARIX_Selecionar, which loads the tables
            // panel as the opening view.
            uscMenu_Navegacao_Drummer.CALTARIX_Selecionar_Item(myDrummer_APS_Tabelas);
            uscMenu_Navegacao_Drummer.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Drummer.CALTARIX_Exibir_Titulo = true;

            ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Drummer_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every branch calls Criar_Ribbon before Carregar, always on the same ribbon page; a
            // control of any other type is ignored.
            if (e.Controle is uscDrummer_APS_Tabelas)
            {
                ((uscDrummer_APS_Tabelas)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscDrummer_APS_Tabelas)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_Log)
            {
                ((uscDrummer_APS_Log)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscDrummer_APS_Log)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_OP)
            {
                ((uscDrummer_APS_OP)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscDrummer_APS_OP)e.Controle).Carregar();
            }
            else if (e.Controle is uscDrummer_APS_PC)
            {
                ((uscDrummer_APS_PC)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscDrummer_APS_PC)e.Controle).Carregar();
            }
        }
    }
}
