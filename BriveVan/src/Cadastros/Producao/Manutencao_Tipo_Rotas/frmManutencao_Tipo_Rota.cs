/*
 * Shows a window that hosts one navigation menu holding a single "Sintético" entry, backed by a
 * uscManutencao_Tipo_Rota_Sintetico created with the form. The constructor attaches the selection
 * handler before filling the menu, so any selection raised while the item is added or selected
 * reaches it. The handler builds that control's ribbon buttons on the form's "Principal" page and
 * then loads its data.
 */
#region Bibliotecas....
using System.Windows.Forms;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using static BriveVan.Util;
#endregion Bibliotecas....

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Rotas
{
    public partial class frmManutencao_Tipo_Rota : RibbonForm
    {
        /// <summary>
        /// The same instance is passed to the menu as the item's content and later used to select
        /// that item.
        /// </summary>
        readonly uscManutencao_Tipo_Rota_Sintetico myManutencao_Tipo_Rota_Sintetico = new uscManutencao_Tipo_Rota_Sintetico();
        #region Construtores e eventos da classe....
        public frmManutencao_Tipo_Rota()
        {
            InitializeComponent();
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Manutencao_Tipo_Rota_CALTARIX_Selecionar;
            // Runs after the handler is attached, so the selection made inside it can be handled.
            Inicializar_Componentes();
        }
        #endregion

        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Adicionar_Item("Sintético", myManutencao_Tipo_Rota_Sintetico, true, "", null, null);
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_EndUpdate();
            // The item is found by the control instance given to CALTARIX_Adicionar_Item, not by
            // its caption.
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Selecionar_Item(myManutencao_Tipo_Rota_Sintetico);
            // With a single item, the menu and its title are hidden, and the ribbon status bar is
            // hidden below as well.
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        #region Eventos do VCL....
        private void CaltarixMenu_Navegacao_Manutencao_Tipo_Rota_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The check is by type, so any control of this type triggers it. Criar_Ribbon runs
            // before Carregar, so the buttons exist before the data is loaded.
            if (e.Controle is uscManutencao_Tipo_Rota_Sintetico)
            {
                ((uscManutencao_Tipo_Rota_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Tipo_Rota_Sintetico)e.Controle).Carregar();
            }
        }
        #endregion Eventos do VCL....

    }
}
