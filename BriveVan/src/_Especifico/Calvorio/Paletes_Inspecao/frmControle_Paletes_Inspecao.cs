/*
 * Hosts one inspection control in a navigation menu and builds the ribbon and data for it when it
 * is selected. On Load, the selection handler is attached before Inicializar_Componentes adds and
 * selects the item, so a selection event raised there reaches the handler.
 */
using DevExpress.XtraBars.Navigation;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Calvorio.Paletes_Inspecao
{
    public partial class frmControle_Paletes_Inspecao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One instance is created with the form and used both as the menu item and as the item to
        /// select.
        /// </summary>
        uscControle_Paletes_Inspecao myControle_Paletes_Devolvidos = new uscControle_Paletes_Inspecao();
        public frmControle_Paletes_Inspecao()
        {
            InitializeComponent();
        }

        private void frmManutencao_OS_Interna_Load(object sender, System.EventArgs e)
        {
            uscMenu_Navegacao.CALTARIX_Selecionar += UscMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();

        }

        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other control types are ignored; Criar_Ribbon runs before Carregar on each
            // selection.
            if (e.Controle is uscControle_Paletes_Inspecao)
            {
                ((uscControle_Paletes_Inspecao)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscControle_Paletes_Inspecao)e.Controle).Carregar();
            }
        }
        private void Inicializar_Componentes()
        {
            // BeginUpdate and EndUpdate bracket the group and item additions.
            uscMenu_Navegacao.CALTARIX_BeginUpdate();
            uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myControle_Paletes_Devolvidos, true, "", null, null);
            uscMenu_Navegacao.CALTARIX_EndUpdate();
            uscMenu_Navegacao.CALTARIX_Selecionar_Item(myControle_Paletes_Devolvidos);
            // Hiding the menu, the title and the status bar leaves only the selected control and
            // the ribbon visible.
            uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

    }
}
