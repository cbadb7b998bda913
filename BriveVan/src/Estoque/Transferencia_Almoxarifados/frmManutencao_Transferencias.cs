/*
 * Hosts the transfers synthetic view inside a navigation menu placed under a ribbon. The
 * constructor subscribes to the menu's selection event before Criar_Controles runs, so a selection
 * made while the menu is built can reach the handler. The handler has the user control add its
 * buttons to the shared ribbon page and then load its grid. Criar_Controles then hides the menu,
 * its title and the status bar, leaving the ribbon and the grid.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Transferencia_Almoxarifados {
    public partial class frmManutencao_Transferencias : DevExpress.XtraBars.Ribbon.RibbonForm {

        #region Componentes

        /// <summary>
        /// The only view; it is created with the form, and both the menu item and the selection
        /// handler use it.
        /// </summary>
        private uscManutencao_Transferencias_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_Transferencias_Sintetico();

        #endregion

        #region Construtores

        public frmManutencao_Transferencias() {
            this.InitializeComponent();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;
            Criar_Controles();
        }

        #endregion

        #region Privados

        private void Criar_Controles() {
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_XXXXX_Sintetico, true, "", null, null);

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(this.myManutencao_XXXXX_Sintetico);

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        /// <summary>
        /// Criar_Ribbon must run before Carregar, because Carregar ends in Gerenciar_Ribbon, which
        /// looks up buttons that Criar_Ribbon adds.
        /// </summary>
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            if (e.Controle is uscManutencao_Transferencias_Sintetico temp) {
                temp.Criar_Ribbon(this.ribbonPage_Principal);
                temp.Carregar();
            }
        }
        #endregion

    }
}
