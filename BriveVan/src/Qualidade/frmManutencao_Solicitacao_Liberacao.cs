/*
 * Hosts two views of the same data, a summary and a detailed one, in a navigation menu, and both
 * share one filter control and one SVG image collection. Picking a menu item makes that view build
 * its own ribbon on the shared page, load its data and filter, and then refresh its grid. A
 * refresh request from the filter goes only to the view that is currently selected. The refresh on
 * switching stays off until the first selection during setup has been handled.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Dominio;
using CALTARIX.Winforms;
using CALTARIX.SPED;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Qualidade
{
    public partial class frmManutencao_Solicitacao_Liberacao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// There is a single filter instance, and both views are given it in
        /// Inicializar_Componentes.
        /// </summary>
        uscManutencao_Solicitacao_Liberacao_Filtro myFiltro = new uscManutencao_Solicitacao_Liberacao_Filtro();

        uscManutencao_Solicitacao_Liberacao_Sintetico mySintetico = new uscManutencao_Solicitacao_Liberacao_Sintetico();
        uscManutencao_Solicitacao_Liberacao_Analitico myAnalitico = new uscManutencao_Solicitacao_Liberacao_Analitico();

        /// <summary>
        /// Stays false until the initial selection in Inicializar_Componentes has been made, so
        /// that selection skips Atualizar_Grid. Every later switch refreshes the grid.
        /// </summary>
        bool myAtualizar_Na_Troca;

        public frmManutencao_Solicitacao_Liberacao()
        {
            InitializeComponent();

            // This is subscribed before Inicializar_Componentes, so the handler is already
            // attached when the initial item is selected.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            // Refreshes only the selected view. If the selected control is neither view type,
            // nothing happens.
            myFiltro.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Solicitacao_Liberacao_Sintetico)
                {
                    mySintetico.Atualizar_Grid();
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Solicitacao_Liberacao_Analitico)
                {
                    myAnalitico.Atualizar_Grid();
                }
            };

            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            mySintetico.CALTARIX_Componente_Filtro = myFiltro;
            mySintetico.CALTARIX_Imagens = svgImageCollection;

            myAnalitico.CALTARIX_Componente_Filtro = myFiltro;
            myAnalitico.CALTARIX_Imagens = svgImageCollection;

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações", null, true);
            // The image keys "grid" and "listview" must match the names added to
            // svgImageCollection in InitializeComponent.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // This runs while myAtualizar_Na_Troca is still false.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            myAtualizar_Na_Troca = true;

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Carregar
            if (e.Controle is uscManutencao_Solicitacao_Liberacao_Sintetico)
            {
                // Both views build their ribbon on the same ribbonPage_Principal. Each branch
                // keeps the same order: ribbon, then data, then filter, then the optional grid
                // refresh.
                mySintetico.Criar_Ribbon(ribbonPage_Principal);

                mySintetico.Carregar();

                mySintetico.Carregar_Filtro();

                if (myAtualizar_Na_Troca)
                {
                    mySintetico.Atualizar_Grid();
                }
            }
            else if (e.Controle is uscManutencao_Solicitacao_Liberacao_Analitico)
            {
                myAnalitico.Criar_Ribbon(ribbonPage_Principal);

                myAnalitico.Carregar();

                myAnalitico.Carregar_Filtro();

                if (myAtualizar_Na_Troca)
                {
                    myAnalitico.Atualizar_Grid();
                }
            }
        }
    }
}
