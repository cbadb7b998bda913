/*
 * Shows one Sintético order-import view inside the navigation control placed by the designer. The
 * view instance is created with the form, added as the only item of an "Opções" group and
 * selected. The menu, title and status bar are then hidden, so only the view is visible.
 */
using BriveVan._Especifico.SELREFEN;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan._Especifico.SELREFEN
{
    public partial class frmManutencao_Importacao_Pedido : RibbonForm
    {

        uscManutencao_Importacao_Pedido_Sintetico myManutencao_Importaca_Pedido_Sintetico = new uscManutencao_Importacao_Pedido_Sintetico();


        public frmManutencao_Importacao_Pedido()
        {
            InitializeComponent();
            
            // Attached before Inicializar_Componentes, so any Selecionar event raised by the item
            // selection there is handled.
            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Selecionar += uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {

            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Adicionar_Item("Sintético", myManutencao_Importaca_Pedido_Sintetico, true);

            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Selecionar_Item(myManutencao_Importaca_Pedido_Sintetico);

            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Importacao_Pedido.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;

                       
        }

        /// <summary>
        /// When the selected control is the Sintético view, it adds its ribbon items to
        /// ribbonPage_Principal and then loads its data; other controls are ignored.
        /// </summary>
        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {

            
            if(e.Controle is uscManutencao_Importacao_Pedido_Sintetico)
            {
                (e.Controle as uscManutencao_Importacao_Pedido_Sintetico).Criar_Ribbon(ribbonPage_Principal);
                (e.Controle as uscManutencao_Importacao_Pedido_Sintetico).Carregar();

            }
        }
    }


    
}
