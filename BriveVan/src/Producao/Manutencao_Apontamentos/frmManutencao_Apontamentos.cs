/*
 * Builds a ribbon form whose navigation menu switches among four report views that share one
 * filter control. Selecting a view lets it rebuild the shared ribbon page and reload the filter. A
 * refresh raised by the filter goes to whichever view is selected. The pivot view is refreshed
 * indirectly: the Sintético control refreshes, and its own refresh event forwards its arguments to
 * the pivot. The views are initialized only after the form is first shown, with all four calls
 * between Trabalho.Iniciar and Trabalho.Descansar.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes.Extensoes;
using Util;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    public partial class frmManutencao_Apontamentos : RibbonForm
    {
        /// <summary>
        /// This is the single filter instance that all four views receive through
        /// CALTARIX_Componente_Filtro.
        /// </summary>
        uscManutencao_Apontamentos_Filtro myUscManutencao_Apontamentos_Filtro = new uscManutencao_Apontamentos_Filtro();
        uscManutencao_Apontamentos_Sintetico myUscManutencao_Apontamentos_Sintetico = new uscManutencao_Apontamentos_Sintetico();
        uscManutencao_Apontamentos_Sintetico_Pivot myUscManutencao_Apontamentos_Sintetico_Pivot = new uscManutencao_Apontamentos_Sintetico_Pivot();
        uscManutencao_Apontamentos_Analitico myUscManutencao_Apontamentos_Analitico = new uscManutencao_Apontamentos_Analitico();
        uscManutencao_Apontamentos_Atributos myUscManutencao_Apontamentos_Atributos = new uscManutencao_Apontamentos_Atributos();

        public frmManutencao_Apontamentos()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so the initial
            // selection made at the end of that method can reach it.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Apontamentos_CALTARIX_Selecionar;
            // Chains the pivot to the Sintético view: every Sintético grid refresh passes its
            // event args on to the pivot's Atualizar_Grid.
            myUscManutencao_Apontamentos_Sintetico.CALTARIX_Atualizar_Grid += (s, e) => { myUscManutencao_Apontamentos_Sintetico_Pivot.Atualizar_Grid(e); };
            
            // View initialization waits until after the constructor has built the menu and linked
            // the filter, and it runs on the first display only.
            Shown += (s, e) =>
            {
                Trabalho.Iniciar(true);
                myUscManutencao_Apontamentos_Sintetico.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Sintetico_Pivot.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Analitico.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Atributos.Inicializar_Componentes();
                Trabalho.Descansar();
            };
            
            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_BeginUpdate();
            // Between BeginUpdate and EndUpdate, the code adds one group and four items, each
            // pairing a caption with its view control and icon.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Grupo("Visualizações", null, true);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Apontamentos_Sintetico, CALTARIX.Resources.Icones_16.Tabela_Sintetico);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Tabela Dinâmica", myUscManutencao_Apontamentos_Sintetico_Pivot, CALTARIX.Resources.Icones_16.PivotTable);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Analítico (Horários)", myUscManutencao_Apontamentos_Analitico, CALTARIX.Resources.Icones_16.Tabela_Analitico);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Analítico (Atributos)", myUscManutencao_Apontamentos_Atributos, CALTARIX.Resources.Icones_16.Tabela_Analitico);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Exibir_Titulo = true;

            ribbonStatusBar.Visible = false;

            // The filters are cleared before the refresh handler is attached and before any view
            // is linked to the filter.
            myUscManutencao_Apontamentos_Filtro.Limpar_Filtros();
            myUscManutencao_Apontamentos_Filtro.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // The Sintético and pivot selections both refresh the Sintético grid, and the
                // pivot then updates through the event chained in the constructor. If the selected
                // control matches none of the views, nothing refreshes.
                if (caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Sintetico || caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Sintetico_Pivot)
                {
                    myUscManutencao_Apontamentos_Sintetico.Atualizar_Grid();
                }
                else if (caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Analitico)
                {
                    myUscManutencao_Apontamentos_Analitico.Atualizar_Grid();
                }
                else if (caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Atributos)
                {
                    myUscManutencao_Apontamentos_Atributos.Atualizar_Grid();
                }
            };
            // All four views point at the same filter object, so they read and write one shared
            // set of filter state.
            myUscManutencao_Apontamentos_Sintetico.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Sintetico_Pivot.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Analitico.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Atributos.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;

            // Makes Sintético the starting view. This happens last, after the filter links above
            // are in place.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Selecionar_Item(myUscManutencao_Apontamentos_Sintetico);
        }

        /// <summary>
        /// Each selection makes the chosen view build its commands on the one shared
        /// ribbonPage_Principal and then load the shared filter. A control of any other type is
        /// ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_Apontamentos_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The branches match on type but call the form's own field for each view, so each view
            // type is expected to have only one instance.
            if (e.Controle is uscManutencao_Apontamentos_Sintetico)
            {
                myUscManutencao_Apontamentos_Sintetico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Sintetico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Sintetico_Pivot)
            {
                myUscManutencao_Apontamentos_Sintetico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Sintetico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Analitico)
            {
                myUscManutencao_Apontamentos_Analitico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Analitico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Atributos)
            {
                myUscManutencao_Apontamentos_Atributos.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Atributos.Carregar_Filtro();
            }
        }
    }
}
