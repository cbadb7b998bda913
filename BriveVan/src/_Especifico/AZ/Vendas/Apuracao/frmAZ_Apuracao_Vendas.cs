/*
 * Shows one sales-apportionment summary view inside a navigation menu and hides the menu, its
 * title and the status bar, so only that view is visible. The constructor registers the view as
 * the menu's only item and selects it. The menu's selection event then reaches the handler, which
 * adds the view's commands to the form's ribbon page and loads its data.
 */
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    public partial class frmAZ_Apuracao_Vendas : RibbonForm
    {
        /// <summary>
        /// This one instance is both the registered menu item and the selection target, so the
        /// handler's type check matches it.
        /// </summary>
        private uscAZ_Apuracao_Vendas_Sintetico myManutencao_Fluxo_Caixa_Sintetico = new uscAZ_Apuracao_Vendas_Sintetico();
        public frmAZ_Apuracao_Vendas()
        {
            InitializeComponent();
            // Subscribe before Inicializar_Componentes runs, because selecting the item there is
            // what raises CALTARIX_Selecionar; subscribing later would leave the ribbon commands
            // and data unloaded on open.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Fluxo_Caixa_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selection follows EndUpdate, once the group and item exist.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Fluxo_Caixa_Sintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored; the ribbon is built before Carregar loads
            // data.
            if (e.Controle is uscAZ_Apuracao_Vendas_Sintetico)
            {
                ((uscAZ_Apuracao_Vendas_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscAZ_Apuracao_Vendas_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
