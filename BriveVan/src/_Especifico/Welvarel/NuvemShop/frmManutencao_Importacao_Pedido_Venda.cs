/*
 * Hosts one order-import maintenance control inside a ribbon form. The constructor builds the
 * designer layout, wires the navigation menu's selection event, then registers the control as the
 * menu's single item and selects it. The selection handler gives that control the form's main
 * ribbon page to build on and then has it load, after which the menu, its title and the status bar
 * are switched off.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan._Especifico.Welvarel.NuvemShop
{
    public partial class frmManutencao_Importacao_Pedido_Venda : RibbonForm
    {
        public frmManutencao_Importacao_Pedido_Venda()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes because selecting the item
            // there raises CALTARIX_Selecionar, which builds the ribbon and loads the data;
            // attaching it later would leave the first screen empty.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar += uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar;

            Inicializar_Componentes(); 
        }

        /// <summary>
        /// One instance is created with the form; the same reference is added as the menu item and
        /// passed to the selection, so both calls point at the same control.
        /// </summary>
        uscManutencao_Importacao_Pedido_Venda myManutencao_Importacao_Lista_Preco = new uscManutencao_Importacao_Pedido_Venda();
        private void Inicializar_Componentes()
        {
            // Group and item are added between BeginUpdate and EndUpdate, and the item is selected
            // only once the update is closed.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções", null);
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Importacao_Lista_Preco);
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(this.myManutencao_Importacao_Lista_Preco);

            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is acted on; any other selected control passes through with
            // no ribbon or load. The ribbon is built before the data is loaded.
            if (e.Controle is uscManutencao_Importacao_Pedido_Venda)
            {
                ((uscManutencao_Importacao_Pedido_Venda)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Importacao_Pedido_Venda)e.Controle).Carregar();
            }
        }
    }
}
