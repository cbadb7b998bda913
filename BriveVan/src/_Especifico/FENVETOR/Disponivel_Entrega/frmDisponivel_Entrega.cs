/*
 * Shows one summary view inside a navigation menu control on a ribbon form. The constructor lays
 * out the designer controls, hooks the menu's selection event, registers one group with one item,
 * then selects that item. The selection handler has the chosen view add its commands to the form's
 * main ribbon page and load its data. Menu, title and status bar are then hidden, leaving only the
 * view.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes;

namespace BriveVan._Especifico.FENVETOR.Disponivel_Entrega
{
    public partial class frmDisponivel_Entrega : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;
        /// <summary>
        /// Created when the field is initialized, before the constructor runs; this one instance is
        /// both registered as the menu item and selected, so the handler receives it.
        /// </summary>
        private uscDisponivel_Entrega myManutencao_XXXXX_Sintetico = new uscDisponivel_Entrega();

        public frmDisponivel_Entrega()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes so the initial CALTARIX_Selecionar_Item
            // call raises the event and the summary view builds its ribbon and loads on opening.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Group and item additions are bracketed by BeginUpdate/EndUpdate; selection happens
            // only after EndUpdate.
            caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();

            // Principal
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            // Selecionamento dos itens
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only summary views get a ribbon and a load; any other selected control is ignored.
            if (e.Controle is uscDisponivel_Entrega)
            {
                ((uscDisponivel_Entrega)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscDisponivel_Entrega)e.Controle).Carregar();
            }

        }
    }
}
