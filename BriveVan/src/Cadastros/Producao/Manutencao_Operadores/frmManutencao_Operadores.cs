/*
 * Hosts one operator maintenance user control inside the navigation menu control, under a ribbon
 * with a single "Principal" page. On Load, the selection handler is subscribed first, and then the
 * menu is filled and its only item is selected. When that control is selected, the handler builds
 * its ribbon on ribbonPage_Principal and then calls its Carregar.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util.Funcoes_RibbonControl;

namespace BriveVan.Cadastros.Producao.Manutencao_Operadores
{
    public partial class frmManutencao_Operadores : RibbonForm
    {
        public frmManutencao_Operadores()
        {
            InitializeComponent();
        }

        #region Instanciar Usercontrol

        /// <summary>
        /// Created once with the form, and the same reference is both added as the menu item and
        /// selected, so the two calls refer to one object.
        /// </summary>
        uscManutencao_Operacores myUscManutencao_Operacores = new uscManutencao_Operacores();

        #endregion


        private void frmManutencao_Operadores_Load(object sender, EventArgs e)
        {
            // Subscribed before Inicializar_Componentes so that the handler is already attached
            // when the item is selected there.
            uscMenu_Navegacao_Operadores.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_Operadores_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            #region Menu esquerda.

            // The group and item are added between BeginUpdate and EndUpdate, and the item is
            // selected only after EndUpdate.
            uscMenu_Navegacao_Operadores.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Operadores.CALTARIX_Adicionar_Grupo("Opções", null, true);
            uscMenu_Navegacao_Operadores.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Operacores, true, "");

            uscMenu_Navegacao_Operadores.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Operadores.CALTARIX_Selecionar_Item(myUscManutencao_Operacores);

            // The menu, its title and the status bar are hidden, so only the ribbon and the hosted
            // control stay visible.
            uscMenu_Navegacao_Operadores.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Operadores.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;

            #endregion
        }

        #region Métodos privados

        private void UscMenu_Navegacao_Operadores_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored.
            if (e.Controle is uscManutencao_Operacores)
            {
                ((uscManutencao_Operacores)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Operacores)e.Controle).Carregar(); 
            }
        }

        #endregion
    }
}
