/*
 * Ribbon form that shows one summary maintenance control through the navigation menu. The
 * constructor subscribes the selection handler before Inicializar_Componentes selects that
 * control, so any selection event raised there is handled.
 */
using DevExpress.XtraCharts;
using CALTARIX.Resources;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.BI_Studio
{
    public partial class frmManutencao_BI_Studio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmManutencao_BI_Studio()
        {
            InitializeComponent();

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar += CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {
            // Begin/End update bracket the group and item additions so the menu is rebuilt once.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Grupo(sDescricao: "Opções", Expanded: true);

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Adicionar_Item(sDescricao: "Sintético", objControle_Vinculado: this.myManutencao_XXXXX_Sintetico);

            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Selecionar_Item(this.myManutencao_XXXXX_Sintetico);

            // The menu, title and status bar are hidden, leaving only the linked control and the
            // ribbon visible.
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_XXXXX.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }


        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is handled, and its ribbon and data are rebuilt each time it
            // is selected.
            if (e.Controle is uscManutencao_BI_Studio_Sintetico)
            {
                ((uscManutencao_BI_Studio_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_BI_Studio_Sintetico)e.Controle).Carregar();
            }
        }
    }
}
