/*
 * Hosts one "Sintético" view inside the navigation component that fills the form below the ribbon.
 * When that view is selected, the handler has it add its buttons to the "Principal" ribbon page
 * and then load its data.
 */
using DevExpress.Utils.Extensions;
using System.Windows.Forms;
using static BriveVan.Util;
namespace BriveVan.Cadastros.Servicos.Manutencao_Status_OS
{
    public partial class frmManutencao_Status_OS : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscManutencao_Status_OS_Sintetico myManutencao_Tipo_OS_Sintetico = new uscManutencao_Status_OS_Sintetico();

        public frmManutencao_Status_OS()
        {
            this.InitializeComponent();
            // Subscribed before Inicializar_Componentes so the selection made there can reach the
            // handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Tipo_OS_Sintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myManutencao_Tipo_OS_Sintetico);
            // With only one item, the menu, its title and the status bar are hidden, so only the
            // hosted control shows.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored; only the Sintético view gets ribbon buttons and a
            // load.
            if (e.Controle is uscManutencao_Status_OS_Sintetico)
            {
                ((uscManutencao_Status_OS_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Status_OS_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
