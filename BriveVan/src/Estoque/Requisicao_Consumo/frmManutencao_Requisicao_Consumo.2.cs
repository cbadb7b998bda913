/*
 * Runs a maintenance screen for consumption requisitions, where a side navigation menu switches
 * between a summary view, a detailed view and a products-per-warehouse configuration panel. One
 * filter control is shared by both views, and a refresh request from it reloads only the view that
 * the menu currently has selected. Each menu selection builds the chosen control's ribbon on the
 * form's single ribbon page and then loads that control. The constructor attaches the selection
 * handler before Inicializar_Componentes selects the first item, so that first selection already
 * runs the handler.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Printing;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmManutencao_Requisicao_Consumo : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// A single filter instance is handed to both the summary and detailed views, so both read
        /// the same filter settings.
        /// </summary>
        private uscManutencao_Requisicao_Consumo_Filtro myFiltro = new uscManutencao_Requisicao_Consumo_Filtro();

        private uscManutencao_Requisicao_Consumo_Sintetico mySintetico = new uscManutencao_Requisicao_Consumo_Sintetico();
        private uscManutencao_Requisicao_Consumo_Analitico myAnalitico = new uscManutencao_Requisicao_Consumo_Analitico();
        
        private uscManutencao_Requisicao_Consumo_Produtos myProdutos = new uscManutencao_Requisicao_Consumo_Produtos();

        /// <summary>
        /// Starts false so the startup selection loads the summary view without refreshing its
        /// grid; after startup it stays true, so each later menu switch also refreshes the grid.
        /// </summary>
        private Boolean myAtualizar_Na_Troca = false;

        public frmManutencao_Requisicao_Consumo()
        {
            InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            myFiltro.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // The products panel is not tested here, so a refresh request while it is selected
                // does nothing.
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Requisicao_Consumo_Sintetico)
                    mySintetico.Atualizar_Grid();
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Requisicao_Consumo_Analitico)
                    myAnalitico.Atualizar_Grid();
            };

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Both views must receive the filter before the first menu selection, because
            // selecting a view calls its Carregar_Filtro.
            mySintetico.CALTARIX_Componente_Filtro = myFiltro;
            myAnalitico.CALTARIX_Componente_Filtro = myFiltro;

            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Configurações");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Produtos por Almoxarifado", myProdutos);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting here raises CALTARIX_Selecionar, which builds the summary view's ribbon
            // and loads it while myAtualizar_Na_Troca is still false.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            myAtualizar_Na_Troca = true;

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every branch builds its ribbon on the same shared page; the products branch loads
            // before building its ribbon and never refreshes a grid.
            if (e.Controle is uscManutencao_Requisicao_Consumo_Sintetico)
            {
                mySintetico.Criar_Ribbon(ribbonPage_Principal);

                mySintetico.Carregar();
                mySintetico.Carregar_Filtro();
                
                if (myAtualizar_Na_Troca)
                    mySintetico.Atualizar_Grid();
            }
            else if (e.Controle is uscManutencao_Requisicao_Consumo_Analitico)
            {
                myAnalitico.Criar_Ribbon(ribbonPage_Principal);

                myAnalitico.Carregar();
                myAnalitico.Carregar_Filtro();
                
                if (myAtualizar_Na_Troca)
                    myAnalitico.Atualizar_Grid();
            }
            else if (e.Controle is uscManutencao_Requisicao_Consumo_Produtos)
            {
                myProdutos.Carregar();
                myProdutos.Criar_Ribbon(ribbonPage_Principal);
            }
        }
    }
}
