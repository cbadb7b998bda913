/*
 * Hosts a navigation menu that holds one supplier maintenance view, then hides the menu, its title
 * and the status bar so the form shows only that view. When the view is selected, the form builds
 * the view's commands onto its main ribbon page and then loads its data. The view's refresh event
 * is routed back into the view's own grid reload.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan._Componentes;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class frmManutencao_Fornecedores : RibbonForm
    {
        uscManutencao_Fornecedores_Sintetico myManutencao_Fornecedores_Sintetico = new uscManutencao_Fornecedores_Sintetico();

        public frmManutencao_Fornecedores()
        {
            InitializeComponent();
            // This is subscribed before Inicializar_Componentes, which selects the item, so the
            // handler is already attached when that selection happens.
            uscMenu_Navegacao_Fornecedores.CALTARIX_Selecionar += UscMenu_Navegacao_Fornecedores_CALTARIX_Selecionar;
            // The view reloads its grid with the item ID that the event carries.
            myManutencao_Fornecedores_Sintetico.CALTARIX_Atualizar_Grid += (s, e) => { myManutencao_Fornecedores_Sintetico.Atualizar_Grid(e.ID_Item_Selecionado, false); };

            Inicializar_Componentes();
        }

        #region Load
        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Fornecedores.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Fornecedores.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Fornecedores.CALTARIX_Adicionar_Item("Sintético", myManutencao_Fornecedores_Sintetico, true, "", null, null);
            uscMenu_Navegacao_Fornecedores.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Fornecedores.CALTARIX_Selecionar_Item(myManutencao_Fornecedores_Sintetico);
            uscMenu_Navegacao_Fornecedores.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Fornecedores.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        private void UscMenu_Navegacao_Fornecedores_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Other controls are ignored. The ribbon is built before Carregar, so the commands are
            // in place when data arrives.
            if (e.Controle is uscManutencao_Fornecedores_Sintetico)
            {
                ((uscManutencao_Fornecedores_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Fornecedores_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion
    }
}
