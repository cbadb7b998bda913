/*
 * Ribbon form that hosts one supplier price maintenance control inside a navigation menu. The
 * menu's list, title and the status bar are hidden, so the control fills the form. When the menu
 * selects the control, the control builds its ribbon into the form's page and loads its data.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;

namespace BriveVan._Especifico.IXTEREL
{
    public partial class frmManutencao_Preco_Fornecedor : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        uscManutencao_Preco_Fornecedor myManutencao_Importacao_Lista_Preco = new uscManutencao_Preco_Fornecedor();

        public frmManutencao_Preco_Fornecedor()
        {
            InitializeComponent();

            // Subscribed before the item is added and selected in Inicializar_Componentes, so that
            // selection can reach the handler.
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Apos_Renderizar += this.uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar;

            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções");
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", myManutencao_Importacao_Lista_Preco, true);

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(myManutencao_Importacao_Lista_Preco);

            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }
        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other selected control is ignored.
            if (e.Controle is uscManutencao_Preco_Fornecedor ctrl1)
            {
                ctrl1.Criar_Ribbon(ribbonPage_Principal);
                ctrl1.Carregar();
            }
        }
    }
}
