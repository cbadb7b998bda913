/*
 * Builds a ribbon form whose side navigation menu switches between three product panels: a
 * listing, an audit and an import tool. The constructor hooks the menu's selection event before
 * the menu is filled and its first item selected, so the handler can react to that first
 * selection. Each selected panel then builds its own buttons on the one shared ribbon page.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
	public partial class frmManutencao_Produtos : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		public frmManutencao_Produtos()
		{
			InitializeComponent();

			// Subscribed before Inicializar_Componentes runs, because that method selects the
			// listing panel.
			uscMenu_Navegacao_Produtos.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_Produtos_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
		{
            // Groups and items are added inside the Begin/End update pair; selection waits until
            // after EndUpdate.
            uscMenu_Navegacao_Produtos.CALTARIX_BeginUpdate();

			uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Grupo("Listagem");
			// Image keys must match those registered in svgImageCollection inside
			// InitializeComponent.
			uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Sintética", myManutencao_Produtos_Sintetico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
			
			uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Grupo("Ferramentas");
			uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Auditoria", myManutencao_Produtos_Auditoria, svgImageCollection["itemtypechecked"].CALTARIX_GetImage(16, 16));
            uscMenu_Navegacao_Produtos.CALTARIX_Adicionar_Item("Importar Produtos", myManutencao_Produtos_Importacao, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(16, 16));

            uscMenu_Navegacao_Produtos.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Produtos.CALTARIX_Selecionar_Item(myManutencao_Produtos_Sintetico);

            uscMenu_Navegacao_Produtos.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Produtos.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

		private void UscMenu_Navegacao_Produtos_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
		{
			// Dispatch is by panel type; the import panel only gets its ribbon and, unlike the
			// other two, is never told to Carregar.
			if (e.Controle is uscManutencao_Produtos_Sintetico)
			{
				((uscManutencao_Produtos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
				((uscManutencao_Produtos_Sintetico)e.Controle).Carregar();
			}
			else if (e.Controle is uscManutencao_Produtos_Auditoria)
			{
                ((uscManutencao_Produtos_Auditoria)e.Controle).Criar_Ribbon(ribbonPage_Principal);
				((uscManutencao_Produtos_Auditoria)e.Controle).Carregar();
			}
			else if (e.Controle is uscManutencao_Produtos_Importacao)
			{
                ((uscManutencao_Produtos_Importacao)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            }
		}
	}
}
