/*
 * Builds a ribbon form whose navigation menu holds one group with one entry, the synthetic
 * maintenance control, and shows that control straight away. The constructor runs the designer
 * layout, attaches the selection handler, and then fills and selects the menu. When a selection
 * reaches the handler as the synthetic control, it asks that control to add its commands to the
 * form's main ribbon page and then to load its data.
 */
using BriveVan._Especifico.AZ.Duplicacao_Cadastros;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Navigation;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Duplicacao_Cadastros
{
	public partial class frmManutencao_AZ_Cadastros : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One instance per form, registered as the menu item and then selected by that same
        /// reference.
        /// </summary>
        private uscManutencao_AZ_Cadastros_Sintetico myManutencao_Cadastros_Sintetico = new uscManutencao_AZ_Cadastros_Sintetico();

		// Construtor
		public frmManutencao_AZ_Cadastros()
		{
			InitializeComponent();

            // Attached before Inicializar_Componentes selects the item, so the handler is in place
            // for that selection.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        // Inicializar
        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Cadastros_Sintetico, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Cadastros_Sintetico);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false; 
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control type is ignored.
            if (e.Controle is uscManutencao_AZ_Cadastros_Sintetico)
            {
                ((uscManutencao_AZ_Cadastros_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_AZ_Cadastros_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
