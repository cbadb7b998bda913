/*
 * Hosts the CRM tab as a navigation menu with one group, "Pré-Cotação", holding a single item: the
 * synthetic pre-quote view. Choosing that item reattaches the shared filter panel, rebuilds the
 * ribbon groups on CALTARIX_RibbonPage and loads the data. The host must set CALTARIX_RibbonPage
 * before calling Inicializar_Componentes, since the selection handler passes it on.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_CRM : System.Windows.Forms.UserControl
    {
        #region "Propriedades"

        public DevExpress.XtraBars.Ribbon.RibbonPage CALTARIX_RibbonPage { get; set; }

        /// <summary>
        /// Both controls are created once per CRM control and reused on every selection, so the
        /// filter keeps its values between visits.
        /// </summary>
        private uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro myPre_Cotacao_Filtro = new uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro();
        private uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico myPre_Cotacao_Sintetico = new uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico();
        #endregion


        #region "Construtor"


        public uscFluxo_Vendas_CRM()
        {
            InitializeComponent();
        }

        #endregion

        #region "Métodos"

        public void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Pré-Cotação", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myPre_Cotacao_Sintetico, true, "", null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Subscribed before the initial item is selected, so a selection event raised for that
            // first choice reaches the handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myPre_Cotacao_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

        }

        /// <summary>
        /// The filter is removed before it is added again, so reselecting the item does not attach
        /// the same panel twice.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)
            {
                this.Remover_Filtro_Pre_Cotacao();
                ((uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)e.Controle).Adicionar_Filtro(myPre_Cotacao_Filtro);
                ((uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)e.Controle).Criar_Ribbon(CALTARIX_RibbonPage);
                ((uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Used when the tab is revisited. It rebuilds only the ribbon for the currently selected
        /// view and does not reload its data.
        /// </summary>
        public void Atualizar_Ribbon()
        {
            Control ctl = caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado;
            if (ctl is uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)
                ((uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico)ctl).Criar_Ribbon(this.CALTARIX_RibbonPage);
        }


        private void Remover_Filtro_Pre_Cotacao()
        {
            myPre_Cotacao_Sintetico.Remover_Filtro();
        }

        #endregion
    }
}
