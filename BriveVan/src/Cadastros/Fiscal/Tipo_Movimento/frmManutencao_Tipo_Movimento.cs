/*
 * Shows one maintenance user control inside a navigation component on a ribbon form. The
 * constructor builds the designer controls, attaches the selection handler, then registers one
 * group with one item that holds the control and selects it. When a selection reaches the handler
 * for that control type, the control adds its ribbon content to the main page and then loads.
 * Menu, title and status bar are hidden.
 */
using System;
using BriveVan.Componentes;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    public partial class frmManutencao_Tipo_Movimento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// This one instance is both the registered navigation item and the argument to the
        /// selection call.
        /// </summary>
        private uscManutencao_Tipo_Movimento myManutencao_XXXXX_Sintetico = new uscManutencao_Tipo_Movimento();

        public frmManutencao_Tipo_Movimento()
        {
            this.InitializeComponent();

            // Attached before Inicializar_Componentes, so any selection event raised during its
            // selection call reaches this handler.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar);

            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_XXXXX_Sintetico, true, "");
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(this.myManutencao_XXXXX_Sintetico);
            // With only one item, the menu and title are hidden after selecting it, leaving just
            // the control visible.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        ///<summary>
        ///Função do botão selecionado no navegador.
        ///</summary>
        ///<param name="sender">Objeto que gerou o evento.</param>
        ///<param name="e">Argumentos do evento.</param>
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored.
            if (e.Controle is uscManutencao_Tipo_Movimento)
            {
                ((uscManutencao_Tipo_Movimento)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Tipo_Movimento)e.Controle).Carregar();
            }
        }
    }
}
