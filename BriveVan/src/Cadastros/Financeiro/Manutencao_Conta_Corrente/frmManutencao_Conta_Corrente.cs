/*
 * Shows a bank-account maintenance screen with a single navigation entry, "Sintético", backed by
 * one user control built with the form. The constructor attaches the selection handler before
 * setup runs, then setup registers and selects that control. When that control is selected, the
 * handler has it add its ribbon to the main page and load its data.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;


namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    public partial class frmManutencao_Conta_Corrente : RibbonForm
    {
        /// <summary>
        /// The same instance is added to the menu and selected, so the handler receives this
        /// object.
        /// </summary>
        uscManutencao_Conta_Corrente_Sintetico myUscManutencao_Conta_Corrente_Sintetico = new uscManutencao_Conta_Corrente_Sintetico();

        public frmManutencao_Conta_Corrente()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;


            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Conta_Corrente_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_Conta_Corrente_Sintetico);

            // With one entry, the menu and its title are hidden.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Selections of any other control type are ignored.
            if (e.Controle is uscManutencao_Conta_Corrente_Sintetico)
            {
                ((uscManutencao_Conta_Corrente_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Conta_Corrente_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
