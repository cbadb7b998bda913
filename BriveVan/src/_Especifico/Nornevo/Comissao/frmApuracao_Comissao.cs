/*
 * Hosts two commission user controls inside a navigation menu on a ribbon form. The constructor
 * builds the designer layout, attaches the menu's selection handler, then fills the menu. Each
 * time an item is selected, the handler gives the shared ribbon page to that control's
 * Criar_Ribbon and then calls its Carregar.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using System.Windows.Forms;

namespace BriveVan._Especifico.Nornevo.Comissao {
    public partial class frmApuracao_Comissao : RibbonForm {
        #region _ Usuários _

        /// <summary>
        /// Both controls are created once with the form and reused on every selection, so their
        /// state carries over between switches.
        /// </summary>
        uscApuracao_Comissao_Sintetico myUscApuracao_Comissao_Sintetico = new uscApuracao_Comissao_Sintetico();
        uscApuracao_Comissao_Pedidos myUscApuracao_Comissao_Pedidos = new uscApuracao_Comissao_Pedidos();
        #endregion

        public frmApuracao_Comissao() {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes, so any selection event
            // raised during setup reaches it.
            caltarixMenu_Navegacao_Comissao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Comissao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }
        private void Inicializar_Componentes() {
            caltarixMenu_Navegacao_Comissao.CALTARIX_BeginUpdate();

            // Adiciona um novo grupo 
            caltarixMenu_Navegacao_Comissao.CALTARIX_Adicionar_Grupo("Opções", null, true);

            // Adiciona os itens
            caltarixMenu_Navegacao_Comissao.CALTARIX_Adicionar_Item("Apuração", myUscApuracao_Comissao_Sintetico, true, "", null, null);
            caltarixMenu_Navegacao_Comissao.CALTARIX_Adicionar_Item("Listagem de Pedidos", myUscApuracao_Comissao_Pedidos, true, "", null, null);
            caltarixMenu_Navegacao_Comissao.CALTARIX_EndUpdate();

            // The order list is selected first, even though it was added second.
            caltarixMenu_Navegacao_Comissao.CALTARIX_Selecionar_Item(myUscApuracao_Comissao_Pedidos);

            caltarixMenu_Navegacao_Comissao.CALTARIX_Exibir_Menu = true;

            caltarixMenu_Navegacao_Comissao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_Comissao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Controls of any other type are ignored.
            if (e.Controle is uscApuracao_Comissao_Sintetico) {
                ((uscApuracao_Comissao_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscApuracao_Comissao_Sintetico)e.Controle).Carregar();
            } else if (e.Controle is uscApuracao_Comissao_Pedidos) {
                ((uscApuracao_Comissao_Pedidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscApuracao_Comissao_Pedidos)e.Controle).Carregar();
            }
        }
    }
}
