/*
 * Hosts two cost-center maintenance panels, a center tree and the apportionment profiles, inside a
 * navigation menu that shares one ribbon page. The constructor subscribes to the menu's selection
 * event before Inicializar_Componentes registers the panels, so any selection raised while the
 * menu is filled already reaches the handler. The handler then has the chosen panel rebuild the
 * ribbon and reload its data.
 */
using BriveVan.Objetos;



namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    public partial class frmManutencao_Centro_Custo : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// These instances are registered in the menu and also used by the selection handler, so
        /// the type test there always refers back to these same two objects.
        /// </summary>
        uscManutencao_Centro_Custo_Arvore myArvore = new uscManutencao_Centro_Custo_Arvore();
        uscManutencao_Centro_Custo_Perfis myPerfis = new uscManutencao_Centro_Custo_Perfis();

        public frmManutencao_Centro_Custo()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();

        }

        private void Inicializar_Componentes()
        {

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // The items go in between CALTARIX_BeginUpdate and CALTARIX_EndUpdate; the tree panel
            // is selected only after EndUpdate, so it starts as the visible panel.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Centros de Custo", myArvore);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Perfis de Rateio", myPerfis);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myArvore);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;

        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Centro_Custo_Arvore myArvore1)
            {
                // Each selection rebuilds the ribbon on the same ribbonPage_Principal and reloads
                // the data, so switching panels always shows fresh data.
                myArvore.Criar_Ribbon(ribbonPage_Principal);
                myArvore.Carregar();
            }

            if (e.Controle is uscManutencao_Centro_Custo_Perfis myPerfis1)
            {
                myPerfis.Criar_Ribbon(ribbonPage_Principal);
                myPerfis.Carregar();
            }
        }
    }
}
