/*
 * Hosts the operations-and-activities maintenance screen: a ribbon form whose navigation menu
 * holds a single entry, backed by a uscManutencao_Atividades_Sintetico instance. When the menu
 * reports a selection, the handler lets that control build its buttons on the main ribbon page and
 * then load its data.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    public partial class frmManutencao_Atividades : RibbonForm
    {
        uscManutencao_Atividades_Sintetico myManutencao_Contas = new uscManutencao_Atividades_Sintetico();


        #region Evento

        public frmManutencao_Atividades()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Only selections of the synthetic control are acted on; other controls are ignored.
        /// </summary>
        void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Atividades_Sintetico)
            {
                ((uscManutencao_Atividades_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Atividades_Sintetico)e.Controle).Carregar();
            }
        }

        #endregion

        #region Método de Tela

        /// <summary>
        /// Items are added between BeginUpdate and EndUpdate. The item is then selected and the
        /// menu and title are hidden, so the control alone fills the area below the ribbon.
        /// </summary>
        void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contas", myManutencao_Contas, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Contas);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        #endregion


    }
}
