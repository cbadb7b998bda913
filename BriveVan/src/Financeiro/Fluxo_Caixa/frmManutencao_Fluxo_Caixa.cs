using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;


using BriveVan.Componentes;



using Microsoft.Win32;
using BriveVan.Global;
using CALTARIX.Winforms;


namespace BriveVan.Financeiro.Fluxo_Caixa
{
    public partial class frmManutencao_Fluxo_Caixa : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Construtor

        /// <summary>
        /// Construtor da tela
        /// </summary>
        public frmManutencao_Fluxo_Caixa()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes selects the summary view, so
            // that startup selection can raise it and build the ribbon commands and load the data.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            Inicializar_Componentes();
        }
        #endregion 

        #region Rotinas Internas

        /// <summary>
        /// Rotina responsavel por fazer a inicialização dos componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate so the menu is
            // updated once for the whole batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Fluxo_Caixa_Sintetico);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting after CALTARIX_EndUpdate ensures the item already exists in the menu when
            // it is chosen.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Fluxo_Caixa_Sintetico);
            
            // The menu and title are hidden because the screen has a single view.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        #endregion

        #region Eventos

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the summary view gets ribbon commands and data loading; any other control
            // selected in the menu is ignored.
            if (e.Controle is uscManutencao_Fluxo_Caixa_Sintetico)
            {
                ((uscManutencao_Fluxo_Caixa_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
               
                ((uscManutencao_Fluxo_Caixa_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion
    }
}
