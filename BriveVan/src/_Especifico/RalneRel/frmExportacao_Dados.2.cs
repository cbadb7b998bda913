/*
 * Builds a ribbon form that hosts one export user control inside a navigation menu, with the menu
 * and title hidden. When the control is selected, the menu's selection event adds the control's
 * ribbon commands to the main page and then loads its data.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes;

namespace BriveVan._Especifico.RalneRel
{
    public partial class frmExportacao_Dados : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// This one instance is both the menu item and the object the selection handler checks for.
        /// </summary>
        uscExportacao_Dados_Pedidos myUscExportacao_Dados_Pedidos = new uscExportacao_Dados_Pedidos();

        public frmExportacao_Dados()
        {
            InitializeComponent();
            // Subscribing before Inicializar_Componentes means a selection event raised during
            // setup is not missed.
            caltarixMenu_Navegacao_Exportacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Exportacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Bracketing the group and item additions between begin and end update applies them
            // together.
            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_Adicionar_Item("Sintético", 
                                                                 myUscExportacao_Dados_Pedidos, 
                                                                 true, 
                                                                 "", 
                                                                 null,
                                                                 null);

            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_EndUpdate();
            // Selects the only item so the export control is active when the form opens.
            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_Selecionar_Item(myUscExportacao_Dados_Pedidos);
            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_Exportacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_Exportacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is handled, and Criar_Ribbon runs before Carregar on each
            // selection.
            if (e.Controle is uscExportacao_Dados_Pedidos)
            {
                (e.Controle as uscExportacao_Dados_Pedidos).Criar_Ribbon(this.ribbonPage_Principal);
                (e.Controle as uscExportacao_Dados_Pedidos).Carregar();
            }
        }
    }
}
