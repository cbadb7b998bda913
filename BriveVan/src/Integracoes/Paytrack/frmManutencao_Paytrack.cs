/*
 * Hosts two Paytrack RDV11 screens in a navigation menu inside a ribbon form. Selecting a menu
 * item makes the chosen user control build its ribbon on the form's single main page and then load
 * its data.
 */
using System;
using DevExpress.XtraBars;
using BriveVan.Componentes;

using BriveVan.Negocios;
using BriveVan.Financeiro;
using DevExpress.XtraEditors;


namespace BriveVan.Integracoes.Paytrack

{
    public partial class frmManutencao_Paytrack : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each control is created once with the form and reused, so every later selection of its
        /// item calls Criar_Ribbon and Carregar again on the same instance.
        /// </summary>
        private uscManutencao_Paytrack_RDV11 myPaytrack_RDV11 = new uscManutencao_Paytrack_RDV11();
        private uscManutencao_Paytrack_RDV11_Importador myPaytrack_RDV11_Importador = new uscManutencao_Paytrack_RDV11_Importador();
        public frmManutencao_Paytrack()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes runs, so the initial
            // CALTARIX_Selecionar_Item call can raise the event and build the first screen's
            // ribbon and load its data.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Both items are added inside the BeginUpdate and EndUpdate pair, and the first
            // selection happens only after EndUpdate.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("RDV11 - Manutenção", this.myPaytrack_RDV11,       true, "", null, null);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("RDV11 - Importador", this.myPaytrack_RDV11_Importador, true, "", null, null);

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Opens the form on the maintenance screen rather than the importer.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myPaytrack_RDV11);
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu   = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            this.ribbonStatusBar.Visible             = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Both branches pass the same ribbonPage_Principal to Criar_Ribbon. A control of any
            // other type is ignored, and nothing is built or loaded for it.
            if      (e.Controle is uscManutencao_Paytrack_RDV11) {
                ((uscManutencao_Paytrack_RDV11)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Paytrack_RDV11)e.Controle).Carregar();

            } else if(e.Controle is uscManutencao_Paytrack_RDV11_Importador) {
                ((uscManutencao_Paytrack_RDV11_Importador)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Paytrack_RDV11_Importador)e.Controle).Carregar();
            }
        }
    }
}
