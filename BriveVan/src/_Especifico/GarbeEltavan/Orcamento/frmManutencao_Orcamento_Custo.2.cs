/*
 * Hosts a single cost maintenance control inside a navigation menu on a ribbon form. On load, the
 * form subscribes to menu selection and then builds a menu with one item, which it selects. When
 * that item is selected, the control adds its commands to the main ribbon page and loads its data.
 */
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public partial class frmManutencao_Orcamento_Custo : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmManutencao_Orcamento_Custo()
        {
            InitializeComponent();
        }

        private void frmManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes so that it is already in
            // place when that method selects the item.
            uscMenu_Navegacao.CALTARIX_Selecionar += UscMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // The handler reacts only to the cost control, building its ribbon commands before
            // calling Carregar.
            if(e.Controle is uscManutencao_Orcamento_Custo)
            {
                ((uscManutencao_Orcamento_Custo)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Orcamento_Custo)e.Controle).Carregar();
            }
        }

        private void Inicializar_Componentes()
        {
            // Menu changes are batched between BeginUpdate and EndUpdate. The item is selected
            // after EndUpdate, and then the menu and title are hidden.
            uscMenu_Navegacao.CALTARIX_BeginUpdate();

            uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Estoque, true, "");

            uscMenu_Navegacao.CALTARIX_EndUpdate();
            uscMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_Estoque);
            uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }
    }
}
