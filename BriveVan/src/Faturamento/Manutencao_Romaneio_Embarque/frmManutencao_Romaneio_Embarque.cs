/*
 * Hosts one content control in a navigation menu and drives it from the form's ribbon. The
 * constructor subscribes to the menu's selection event, then builds the menu and selects the
 * control's item. The selection handler gives the control the form's ribbon page and then has it
 * load its data.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Diagnostics.CodeAnalysis;
using System;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public partial class frmManutencao_Romaneio_Embarque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The same instance is added as the menu item and passed to CALTARIX_Selecionar_Item, so
        /// the selection handler receives this object in e.Controle.
        /// </summary>
        uscManutencao_Romaneio_Embarque_Sintetico
            myManutencao_XXXXX_Sintetico = new uscManutencao_Romaneio_Embarque_Sintetico();
        
        public frmManutencao_Romaneio_Embarque()
        {
            this.InitializeComponent();
            // Subscribed before Inicializar_Componentes, so any CALTARIX_Selecionar raised by the
            // selection made there is handled.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new System.EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate, and the item is
            // selected only after EndUpdate, once the menu holds it.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_XXXXX_Sintetico, true);

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myManutencao_XXXXX_Sintetico);

            // Hiding the menu, the title and the status bar leaves only the selected control shown
            // below the ribbon.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored. For this one, Criar_Ribbon is handed the form's
            // main ribbon page before Carregar runs.
            if (e.Controle is uscManutencao_Romaneio_Embarque_Sintetico)
            {
                ((uscManutencao_Romaneio_Embarque_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Romaneio_Embarque_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
