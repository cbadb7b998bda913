/*
 * Shows a dictionary control inside a ribbon form that has a navigation menu. The constructor
 * subscribes to the menu's selection event before it builds the menu. Selecting the single item
 * then runs the handler, which adds that control's ribbon buttons to the main page and loads its
 * data.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan._Especifico.CALTARIX_EVRANO.DB
{
    class Class1
    {
    }

	/// <summary>
	/// frmManutencao_DB
	/// </summary>
	public partial class frmManutencao_DB : RibbonForm
	{
		#region "Variáveis"
		private uscManutencao_DB_Dicionario myDicionario = new uscManutencao_DB_Dicionario();
		#endregion

		#region "Construtor"
		public frmManutencao_DB()
		{
			InitializeComponent();
			// The handler has to be attached before Inicializar_Componentes runs, because that
			// method selects the item and the handler must already be listening to build the
			// ribbon and load the control.
			caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myDicionario, true);
			caltarixMenu_Navegacao.CALTARIX_EndUpdate();

			// Selecting the only item triggers CALTARIX_Selecionar, so the view is shown even though
			// the menu and title are hidden next.
			caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myDicionario);
			caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
			caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
			ribbonStatusBar.Visible = false;
		}
		#endregion

		#region "Eventos"
		private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
		{
			// Only a dictionary control gets ribbon buttons and a load, and any other selected
			// control passes through without action.
			if (e.Controle is uscManutencao_DB_Dicionario)
			{
				((uscManutencao_DB_Dicionario)e.Controle).Criar_Ribbon(ribbonPage_Principal);
				((uscManutencao_DB_Dicionario)e.Controle).Carregar();
			}
		}
		#endregion
	}
}
