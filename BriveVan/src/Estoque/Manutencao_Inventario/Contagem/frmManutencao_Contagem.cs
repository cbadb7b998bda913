/*
 * Shows a single Sintético user control inside a navigation menu whose list, title and status bar
 * are hidden. When the menu reports a selection, the handler lets that control add its commands to
 * the form's Principal ribbon page and then load its data.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using BriveVan.Componentes;
using System.Windows.Forms;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
  public partial class frmManutencao_Contagem : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    uscManutencao_Contagem_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Contagem_Sintetico();

    public frmManutencao_Contagem()
    {
      InitializeComponent();

      // Subscribed before Inicializar_Componentes, so the handler is already attached when the
      // item is selected there.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
      Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
      this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico);
      this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
      // Selection happens while the menu is still visible, before it and the title are hidden.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
      this.ribbonStatusBar.Visible = false;
    }

    private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
    {
      // Other control types are ignored. The ribbon is built before Carregar runs.
      if (e.Controle is uscManutencao_Contagem_Sintetico)
      {
        ((uscManutencao_Contagem_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
        ((uscManutencao_Contagem_Sintetico)e.Controle).Carregar();
      }
    }
  }
}
