/*
 * Hosts the picking maintenance screen. Its body is a navigation menu with a single entry, the
 * synthetic view, which shares a filter control created alongside it. On load the form subscribes
 * to the menu's selection event, registers the entry between begin and end update calls, selects
 * it and hides the status bar. When the synthetic view is selected, it is asked to build its
 * ribbon content on the main page.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using BriveVan._Componentes;

namespace BriveVan.Producao.Manutencao_Picking
{
    public partial class frmManutencao_Picking : RibbonForm
    {
        uscManutencao_Picking_Filtro myFiltro = new uscManutencao_Picking_Filtro();
        uscManutencao_Picking_Sintetico myManutencao_Picking_Sintetico = new uscManutencao_Picking_Sintetico();

        //===========================================================================================================
        public frmManutencao_Picking()
        {
            InitializeComponent();
        }

        //===========================================================================================================
        private void frmManutencao_Picking_Load(object sender, EventArgs e)
        {
            // Subscribed before the menu is filled, so a selection raised during initialization
            // already reaches the handler.
            uscMenu_Navegacao_Picking.CALTARIX_Selecionar += UscMenu_Navegacao_Picking_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        //===========================================================================================================
        private void UscMenu_Navegacao_Picking_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the synthetic view builds ribbon content; any other selected control is ignored
            // here.
            if ( e.Controle is uscManutencao_Picking_Sintetico)
            {
                ((uscManutencao_Picking_Sintetico)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
            }
        }

        //===========================================================================================================
        private void Inicializar_Componentes()
        {
            // The synthetic view is handed the shared filter before it is registered or selected.
            myManutencao_Picking_Sintetico.Filtro = myFiltro;


            //ADICIONA OS CONTROLES NO MENU DE NAVEGACAO
            //-----------------------------------------------------------
            uscMenu_Navegacao_Picking.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Picking.CALTARIX_Adicionar_Grupo("Opções");

            uscMenu_Navegacao_Picking.CALTARIX_Adicionar_Item("Sintético", myManutencao_Picking_Sintetico, true, "");
            uscMenu_Navegacao_Picking.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Picking.CALTARIX_Selecionar_Item(myManutencao_Picking_Sintetico);

            ribbonStatusBar.Visible = false;
            //-----------------------------------------------------------
        }
    }
}
