/*
 * Sets up a ribbon form whose navigation menu holds one options group with a single pending entry,
 * backed by a user control that receives this form. Construction creates that control and hooks
 * the menu's selection event. It then fills the menu inside a begin/end update and selects the
 * entry. The selection handler builds the control's ribbon on the main page, then loads it.
 */
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao
{
    public partial class frmLiberacao_Asalreraa : RibbonForm
    {
        private uscfrmLiberacao_Asalreraa_Pendentes myUscfrmLiberacao_Asalreraa_Pendentes;

        public frmLiberacao_Asalreraa()
        {
            InitializeComponent();

            // Created once and shared by the menu item and the selection handler; it must exist
            // before Inicializar_Componentes registers it as the item's content.
            myUscfrmLiberacao_Asalreraa_Pendentes = new uscfrmLiberacao_Asalreraa_Pendentes(this);

            // Subscribed before Inicializar_Componentes, which selects the pending item, so a
            // CALTARIX_Selecionar raised by that selection already reaches the handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            //grupo - opcoes
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);

            //item - pendentes
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Pendentes", myUscfrmLiberacao_Asalreraa_Pendentes, svgImageCollection["bo_security_permission"].CALTARIX_GetImage(20, 20));

            // Pairs with CALTARIX_BeginUpdate; the item is selected only after this.
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            //controles iniciais
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscfrmLiberacao_Asalreraa_Pendentes);

            //propriedades - exibicao menu
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            //propriedades - exibicao ribbon
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is handled and others are ignored; Criar_Ribbon runs before
            // Carregar on every matching selection.
            if (e.Controle is uscfrmLiberacao_Asalreraa_Pendentes)
            {
                ((uscfrmLiberacao_Asalreraa_Pendentes)e.Controle).Criar_Ribbon(ribbonPage_Principal);

                ((uscfrmLiberacao_Asalreraa_Pendentes)e.Controle).Carregar();
            }
        }
    }
}
