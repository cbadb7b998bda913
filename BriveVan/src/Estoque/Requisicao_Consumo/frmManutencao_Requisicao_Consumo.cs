/*
 * Hosts the consumption requisition maintenance screen, where a navigation menu switches between a
 * summary view, a detailed view and a per-warehouse product configuration that all build on one
 * ribbon page. The summary and detailed views share a single filter control, whose refresh event
 * reloads whichever of the two is selected. Each selection of a view rebuilds the ribbon and loads
 * its data, and the grid is refreshed on selection only once construction has finished.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using System;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmManutencao_Requisicao_Consumo : RibbonForm
    {
        /// <summary>
        /// Stays false through Inicializar_Componentes and is set true right after the first
        /// selection, so that selection skips the grid refresh.
        /// </summary>
        private bool myAtualizar_Na_Troca;
        private uscManutencao_Requisicao_Consumo_Filtro myFiltro = new uscManutencao_Requisicao_Consumo_Filtro();
        private uscManutencao_Requisicao_Consumo_Sintetico mySintetico = new uscManutencao_Requisicao_Consumo_Sintetico();
        private uscManutencao_Requisicao_Consumo_Analitico myAnalitico = new uscManutencao_Requisicao_Consumo_Analitico();
        private uscManutencao_Requisicao_Consumo_Produtos myProdutos = new uscManutencao_Requisicao_Consumo_Produtos();

        //---------------------------------------------------------------------------------------
        public frmManutencao_Requisicao_Consumo()
        {
            InitializeComponent();
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            // The filter refresh only reaches the two grid views; with the products view selected
            // it does nothing.
            myFiltro.CALTARIX_Atualizar_Grid += (s, e) => { if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Requisicao_Consumo_Sintetico) mySintetico.Atualizar_Grid(""); else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Requisicao_Consumo_Analitico) myAnalitico.Atualizar_Grid(""); };
            Inicializar_Componentes();
        }

        //---------------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // Both views get the same filter instance, so filter settings carry over when
            // switching between them.
            mySintetico.CALTARIX_Componente_Filtro = myFiltro;
            myAnalitico.CALTARIX_Componente_Filtro = myFiltro;
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Configurações", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Produtos por Almoxarifado", myProdutos);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The flag is still false here, so any handler run from this selection skips the grid
            // refresh.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            myAtualizar_Na_Troca = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true; caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false; ribbonStatusBar.Visible = false;
        }

        //---------------------------------------------------------------------------------------
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Requisicao_Consumo_Sintetico)
            {
                mySintetico.Criar_Ribbon(ribbonPage_Principal, svgImageCollection);
                mySintetico.Carregar();
                mySintetico.Carregar_Filtro();
                if (myAtualizar_Na_Troca) mySintetico.Atualizar_Grid("");
            }
            else if (e.Controle is uscManutencao_Requisicao_Consumo_Analitico)
            {
                myAnalitico.Criar_Ribbon(ribbonPage_Principal, svgImageCollection);
                myAnalitico.Carregar();
                myAnalitico.Carregar_Filtro();
                if (myAtualizar_Na_Troca) myAnalitico.Atualizar_Grid("");
            }
            else if (e.Controle is uscManutencao_Requisicao_Consumo_Produtos) { myProdutos.Carregar(); myProdutos.Criar_Ribbon(ribbonPage_Principal); }
        }

    }
}
