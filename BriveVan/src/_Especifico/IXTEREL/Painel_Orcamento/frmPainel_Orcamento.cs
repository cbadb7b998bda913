/*
 * Hosts budget panels in a ribbon form, showing one panel at a time inside a navigation menu. The
 * constructor hooks up the menu's selection event and the synthetic panel's budget-chosen event,
 * then fills the menu. When a panel is selected, it builds its commands on the shared "Principal"
 * ribbon page and then loads its data. When a budget is chosen in the synthetic panel, a detail
 * window for that budget's key opens as an MDI child.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BriveVan.Componentes;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public partial class frmPainel_Orcamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each panel is created once with the form and reused, so switching back returns the same
        /// instance, though every selection calls Carregar again.
        /// </summary>
        private uscPainel_Orcamento_Sintetico myPainel_Orcamento_Sintetico = new uscPainel_Orcamento_Sintetico();
        private uscPainel_Orcamento_Analitico myPainel_Orcamento_Analitico = new uscPainel_Orcamento_Analitico();
        private uscPainel_Orcamento_Cotacoes myPainel_Orcamento_Cotacoes = new uscPainel_Orcamento_Cotacoes();
        public frmPainel_Orcamento()
        {
            InitializeComponent();

            // This is subscribed before Inicializar_Componentes runs, so selection events raised
            // while the menu is being built reach the handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            myPainel_Orcamento_Sintetico.CALTARIX_Selecionou_Orcamento += (s, e) => 
            {
                // Every choice opens a new detail window under the application's MDI form, with
                // the key assigned before Carregar and Show.
                var frm = new frmPainel_Orcamento_Detalhe();
                frm.MdiParent = Util.FormularioMDI;
                frm.Sebu_Pkey = e.Sebu_Pkey;
                frm.Carregar();
                frm.Show();
            };

            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // The group and items are added between BeginUpdate and EndUpdate, and an item is
            // selected only after the menu is complete.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myPainel_Orcamento_Analitico, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cotações de Compra", myPainel_Orcamento_Cotacoes, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Analítico is the panel shown when the form opens.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myPainel_Orcamento_Analitico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
          
        }
        /// <summary>
        /// The handler dispatches on the control's runtime type and ignores any other control; all
        /// three panels share ribbonPage_Principal, so the selected panel sets up the ribbon page
        /// itself.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscPainel_Orcamento_Sintetico)
            {
                ((uscPainel_Orcamento_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscPainel_Orcamento_Sintetico)e.Controle).Carregar();
            }
            else if(e.Controle is uscPainel_Orcamento_Analitico)
            {
                ((uscPainel_Orcamento_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscPainel_Orcamento_Analitico)e.Controle).Carregar();
            }
            else if (e.Controle is uscPainel_Orcamento_Cotacoes)
            {
                ((uscPainel_Orcamento_Cotacoes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscPainel_Orcamento_Cotacoes)e.Controle).Carregar();
            }
        }

    }
}
