/*
 * Ribbon form that hosts a single navigation item, the synthetic defects control, with the menu
 * and title hidden. When that control is selected it builds its ribbon on the form's page and then
 * loads its data.
 */
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;
using BriveVan.Componentes;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Defeitos
{
    public partial class frmManutencao_Defeitos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One instance is created with the form and reused every time the item is selected.
        /// </summary>
        uscManutencao_Defeitos_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Defeitos_Sintetico();

        public frmManutencao_Defeitos()
        {
            InitializeComponent();
            // Attached before Inicializar_Componentes selects the item, so any selection event
            // raised then reaches the handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);
            // With only one item, the menu and title are hidden after it is selected.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored. Each selection of this control rebuilds its ribbon
            // and reloads its data.
            if (e.Controle is uscManutencao_Defeitos_Sintetico)
            {
                ((uscManutencao_Defeitos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Defeitos_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
