/*
 * A ribbon form with a side navigation menu that hosts two WooCommerce maintenance panels, one for
 * products and one for orders. The constructor builds the designer controls, hooks the menu's
 * selection event and then fills the menu. Each selection gives the chosen panel the shared ribbon
 * page to build its commands on and tells it to load. Both panels are created once per form and
 * reused on every selection.
 */
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes;

namespace BriveVan._Especifico.PrisaVel
{
    public partial class frmManutencao_WooCommerce : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //============================DECLARAÇÃO
        //
        uscManutencao_Woo_Produto_Sintetico myManutencao_Woo_Produtos = new uscManutencao_Woo_Produto_Sintetico();
        /// <summary>
        /// These same instances are added to the menu and later recognised by type in the selection
        /// handler.
        /// </summary>
        uscManutencao_Woo_Pedido_Sintetico myManutencao_Woo_Pedidos = new uscManutencao_Woo_Pedido_Sintetico();
        //===================MÉTODOS E FUNÇÕES
        public frmManutencao_WooCommerce()
        {
            InitializeComponent();
            // The handler is subscribed before Inicializar_Componentes so that the selections made
            // there already reach it.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        void Inicializar_Componentes()
        {
            //============MENU LATERAL ESQUEDRO
            caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            // The group and its items are added between CALTARIX_BeginUpdate and
            // CALTARIX_EndUpdate.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Produtos", myManutencao_Woo_Produtos, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Pedidos", myManutencao_Woo_Pedidos, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();
            // Orders is selected first and products last, so products is the panel selected when
            // the form opens.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Woo_Pedidos);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_Woo_Produtos);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Two separate type checks run. Each one casts through Control and then rebuilds that
            // panel's commands on the same ribbon page and reloads its data on every selection.
            if (e.Controle is uscManutencao_Woo_Pedido_Sintetico)
            {
                ((uscManutencao_Woo_Pedido_Sintetico)(Control)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Woo_Pedido_Sintetico)(Control)e.Controle).Carregar();
            }
            if (e.Controle is uscManutencao_Woo_Produto_Sintetico)
            {
                ((uscManutencao_Woo_Produto_Sintetico)(Control)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Woo_Produto_Sintetico)(Control)e.Controle).Carregar();
            }
        }
    }
}
