/*
 * Shows the user and group maintenance screen as one user control hosted in a navigation menu. The
 * constructor lays out the designer controls, subscribes to the menu's selection event, then fills
 * the menu with one "Sintético" item. Selecting that item has the user control build its ribbon on
 * the form's principal page and then load. The menu list and title are hidden, so only the user
 * control appears below the ribbon.
 */
#region Bibliotecas

using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

#endregion Bibliotecas

namespace BriveVan._Painel_Controle.Manutencao_Usuarios
{
    /// <summary>
    /// Tela de Manutenção de Usuários e Grupos
    /// </summary>
    public partial class frmManutencao_Usuarios_Grupos : RibbonForm
    {
        #region Variáveis Locais
        /// <summary>
        /// This one instance is both the menu item's control and the key passed to
        /// CALTARIX_Selecionar_Item, so both calls must use the same reference.
        /// </summary>
        private uscManutencao_Usuarios_Grupos_Sintetico myUscManutencao_Usuarios_Grupos_Sintetico = new uscManutencao_Usuarios_Grupos_Sintetico();

        #endregion Variáveis Locais

        #region Construtor
        /// <summary>
        /// Cria e Inicializar a instacia da classe frmManutencao_Usuarios_Grupos
        /// </summary>
        public frmManutencao_Usuarios_Grupos()
        {
            InitializeComponent();

            // Subscribing before Inicializar_Componentes means any selection event raised while
            // the menu is filled already reaches the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            this.Inicializar_Componentes();
        }
        #endregion Construtor
        #region Funções de Apoio
        private void Inicializar_Componentes()
        {
            // Iniciar Adição de Itens
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myUscManutencao_Usuarios_Grupos_Sintetico, true, "", null);


            //// Finalizar Adição de Itens
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscManutencao_Usuarios_Grupos_Sintetico);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this user control type is handled; selecting any other control does nothing.
            if (e.Controle is uscManutencao_Usuarios_Grupos_Sintetico)
            {
                ((uscManutencao_Usuarios_Grupos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Usuarios_Grupos_Sintetico)e.Controle).Carregar();
            }
        }



        #endregion Funções de Apoio
    }
}
