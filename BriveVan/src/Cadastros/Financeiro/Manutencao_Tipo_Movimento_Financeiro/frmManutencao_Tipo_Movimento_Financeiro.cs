/*
 * Shows the synthetic view of financial movement types in a ribbon form. The constructor builds
 * the designer layout, subscribes to the navigation menu's selection event, then adds one group
 * and one item holding the synthetic user control and selects that item. When the control is
 * selected, it builds its ribbon on the form's main page and loads its data, while the menu list,
 * title and status bar stay hidden.
 */
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
    public partial class frmManutencao_Tipo_Movimento_Financeiro : RibbonForm
    {
        /// <summary>
        /// The same instance is both the menu item and the selection key, so this one reference
        /// must be used.
        /// </summary>
        private uscManutencao_Tipo_Movimento_Financeiro_Sintetico mySintetico = new uscManutencao_Tipo_Movimento_Financeiro_Sintetico();

        public frmManutencao_Tipo_Movimento_Financeiro()
        {
            InitializeComponent();

            // Attached before Inicializar_Componentes, which makes the initial selection.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, true);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Select only after CALTARIX_EndUpdate so the item already exists in the panel.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }


        /// <summary>
        /// Ignores any other selected control; the ribbon is built before the data loads.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Tipo_Movimento_Financeiro_Sintetico uscTipoMovimentoFinanceiroSintetico)
            {
                uscTipoMovimentoFinanceiroSintetico.Criar_Ribbon(ribbonPage_Principal);
                uscTipoMovimentoFinanceiroSintetico.Carregar();
            }
        }
    }
}
