/*
 * Maintenance window hosting a navigation menu with a single Bancos item, the bank list control.
 * The menu, title and status bar are hidden so only that control shows. Selecting the item makes
 * the control build its ribbon on the form's page and then load its data.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Banco
{
    public partial class frmManutencao_Banco : RibbonForm
    {
        private uscManutencao_Banco_Sintetico myManutencao_Banco_Sintetico = new uscManutencao_Banco_Sintetico();

        public frmManutencao_Banco()
        {
            InitializeComponent();

            // Attached before Inicializar_Componentes, so the item selection made there is handled
            // if it raises this event.
            caltarixMenu_Navegacao_Banco.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Banco_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_Banco.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_Banco.CALTARIX_Adicionar_Grupo("Cadastros");
            caltarixMenu_Navegacao_Banco.CALTARIX_Adicionar_Item("Bancos", myManutencao_Banco_Sintetico, true);
            caltarixMenu_Navegacao_Banco.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao_Banco.CALTARIX_Selecionar_Item(myManutencao_Banco_Sintetico);

            caltarixMenu_Navegacao_Banco.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Banco.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_Banco_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the bank list control is handled and any other control is ignored; its ribbon
            // is built before its data loads.
            if (e.Controle is uscManutencao_Banco_Sintetico)
            {
                ((uscManutencao_Banco_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Banco_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
