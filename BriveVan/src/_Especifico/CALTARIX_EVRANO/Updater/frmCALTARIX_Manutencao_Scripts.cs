/*
 * Shows one script-maintenance panel inside a navigation menu on a ribbon form. The constructor
 * lays out the form, subscribes to the menu's selection event, then registers one group with one
 * item and selects it. Selecting the panel lets it add its commands to the shared ribbon page and
 * load its contents.
 */
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater {
    public partial class frmCALTARIX_Manutencao_Scripts : RibbonForm {

        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body registers,
        /// selects and later type-checks this same instance.
        /// </summary>
        uscCALTARIX_Manutencao_Scripts_Principal myCALTARIX_Manutencao_Scripts_Principal = new uscCALTARIX_Manutencao_Scripts_Principal();

        public frmCALTARIX_Manutencao_Scripts() {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so selecting the panel
            // there raises CALTARIX_Selecionar and builds its ribbon and loads its data.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("DB Principal");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Scripts", myCALTARIX_Manutencao_Scripts_Principal);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myCALTARIX_Manutencao_Scripts_Principal);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Controls of other types are ignored; each selection of this panel calls Criar_Ribbon
            // and then Carregar again.
            if (e.Controle is uscCALTARIX_Manutencao_Scripts_Principal) {
                ((uscCALTARIX_Manutencao_Scripts_Principal)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscCALTARIX_Manutencao_Scripts_Principal)e.Controle).Carregar();
            }
        }
    }
}
