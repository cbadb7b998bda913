/*
 * Runs a ribbon form in which a side navigation menu switches among nine views of the same
 * records: summary and detail grids, their pivot tables, a punctuality grid, pivot and bar chart,
 * a map and an analytics view. The designer section builds the ribbon, status bar and menu. The
 * Shown handler creates every view plus one filter control, registers the views in the menu and
 * gives each view that filter. When the filter raises its refresh event, only the view currently
 * selected in the menu reloads. Selecting a menu item initializes its view on first use, rebuilds
 * the shared ribbon page for it and loads the filter into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public class frmManutencao_Nota_Propria : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shared filter control. It is never registered as a menu item; every view reaches it
        /// through CALTARIX_Componente_Filtro.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        private uscManutencao_Nota_Propria_Sintetico myUscManutencao_Nota_Propria_Sintetico;
        /// <summary>
        /// The three pivot fields (here, Analitico_Pivot and Pontualidade_Listagem_Pivot) take the
        /// GridView of their matching list view as CALTARIX_GridView_Modelo inside
        /// Inicializar_Componentes.
        /// </summary>
        private uscManutencao_Nota_Propria_Sintetico_Pivot myUscManutencao_Nota_Propria_Sintetico_Pivot;
        private uscManutencao_Nota_Propria_Analitico myUscManutencao_Nota_Propria_Analitico;
        private uscManutencao_Nota_Propria_Analitico_Pivot myUscManutencao_Nota_Propria_Analitico_Pivot;
        private uscManutencao_Nota_Propria_Pontualidade_Grid myUscManutencao_Nota_Propria_Pontualidade_Listagem;
        private uscManutencao_Nota_Propria_Pontualidade_Pivot myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot;
        private uscManutencao_Nota_Propria_Pontualidade_Chart_Barras myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras;
        private uscManutencao_Nota_Propria_Mapa myUscManutencao_Nota_Propria_Mapa;
        private uscManutencao_Nota_Propria_Analytics myUscManutencao_Nota_Propria_Analytics;

        /// <summary>
        /// Empty means no initial filter. Carregar_Vale sets this field, and the Shown handler
        /// reads it once.
        /// </summary>
        private string myVale_Inicial = string.Empty;

        public frmManutencao_Nota_Propria()
        {
            // Must run before the subscription below, because uscMenu_Navegacao_Nota_Propria is
            // only created inside InitializeComponent.
            InitializeComponent();

            // Garante seleção da primeira aba após render/layout (evita bug de não exibir)
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_Nota_Propria_CALTARIX_Selecionar;

            // WinForms raises Shown when the form is first displayed, so the views are created and
            // wired once. The lambda is async only so it can await the optional initial refresh at
            // its end.
            this.Shown += async (ss, ee) =>
            {
                // Brackets the synchronous setup below with CALTARIX_Trabalho_Descansar; the
                // optional initial refresh runs after that closing call.
                this.CALTARIX_Trabalho_Iniciar();

                // Every view must exist before Inicializar_Componentes, which registers these
                // instances in the menu and assigns the filter to them; creating them later would
                // pass nulls.
                myUscManutencao_Nota_Propria_Filtro = new uscManutencao_Nota_Propria_Filtro();
                myUscManutencao_Nota_Propria_Sintetico = new uscManutencao_Nota_Propria_Sintetico(this);
                myUscManutencao_Nota_Propria_Sintetico_Pivot = new uscManutencao_Nota_Propria_Sintetico_Pivot();
                myUscManutencao_Nota_Propria_Analitico = new uscManutencao_Nota_Propria_Analitico();
                myUscManutencao_Nota_Propria_Analitico_Pivot = new uscManutencao_Nota_Propria_Analitico_Pivot();
                myUscManutencao_Nota_Propria_Pontualidade_Listagem = new uscManutencao_Nota_Propria_Pontualidade_Grid();
                myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot = new uscManutencao_Nota_Propria_Pontualidade_Pivot();
                myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras = new uscManutencao_Nota_Propria_Pontualidade_Chart_Barras();
                myUscManutencao_Nota_Propria_Mapa = new uscManutencao_Nota_Propria_Mapa();
                myUscManutencao_Nota_Propria_Analytics = new uscManutencao_Nota_Propria_Analytics();

                // After this call the Sintetico view is the selected item, which the initial
                // refresh below relies on.
                Inicializar_Componentes();

                // Inicializa Grid Sintetico
                myUscManutencao_Nota_Propria_Sintetico.Inicializar_Componentes();

                // Inicializa Analytics após controles subordinados/pivôs estarem prontos
                myUscManutencao_Nota_Propria_Analytics.Inicializar_Componentes();

                this.CALTARIX_Trabalho_Descansar();

                // Se veio vale inicial, Já chama atualização da grid
                if (myVale_Inicial != string.Empty)
                {
                    // The code applies the code and refreshes Sintetico directly rather than going
                    // through the filter's refresh event, because Sintetico is the view selected
                    // at startup.
                    myUscManutencao_Nota_Propria_Filtro.Filtrar_Vale(myVale_Inicial);
                    await myUscManutencao_Nota_Propria_Sintetico.Atualizar_Grid();
                }
            };
        }

        /// <summary>
        /// Call before the form is shown: the value is only read in the Shown handler. A null
        /// becomes empty and whitespace is trimmed, so "  123 " is stored as "123", while "   "
        /// becomes empty and triggers no initial filter.
        /// </summary>
        public void Carregar_Vale(string sCodigo_Vale)
        {
            myVale_Inicial = (sCodigo_Vale ?? string.Empty).Trim();
        }

        /// <summary>
        /// Builds the menu inside a BeginUpdate/EndUpdate pair, configures its display, then wires
        /// the shared filter. The order of the calls lays out four groups, each followed by its
        /// items.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Visualizações", null);
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Sintético",
                myUscManutencao_Nota_Propria_Sintetico,
                CALTARIX.Resources.Icones_16.Tabela_Sintetico
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Analítico",
                myUscManutencao_Nota_Propria_Analitico,
                CALTARIX.Resources.Icones_16.Tabela_Analitico
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null);
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Tabela Sintética",
                myUscManutencao_Nota_Propria_Sintetico_Pivot,
                CALTARIX.Resources.Icones_16.PivotTable
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Tabela Analítica",
                myUscManutencao_Nota_Propria_Analitico_Pivot,
                CALTARIX.Resources.Icones_16.PivotTable
            );

            // Only this group passes an icon; the other three pass null.
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Pontualidade", CALTARIX.Resources.Icones_16.Sino_1);
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Listagem",
                myUscManutencao_Nota_Propria_Pontualidade_Listagem,
                CALTARIX.Resources.Icones_16.Lista_1
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Tabela Dinâmica",
                myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot,
                CALTARIX.Resources.Icones_16.PivotTable
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Gráfico de Barras",
                myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras,
                CALTARIX.Resources.Icones_16.Grafico_Barras_2
            );

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Consultas", null);
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Distribuição Geográfica",
                myUscManutencao_Nota_Propria_Mapa,
                CALTARIX.Resources.Icones_16.Pino_1
            );

                      // This icon is not taken from Icones_16. It is rendered at 16x16 from the
                      // "pivotgriddesigner" entry that InitializeComponent adds to
                      // svgImageCollection, so that key must stay in step with the designer.
                      uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item
            (
                "Análises & BI",
                myUscManutencao_Nota_Propria_Analytics,
                svgImageCollection["pivotgriddesigner"].CALTARIX_GetImage(16, 16)
            );


            // Closes the batch opened by CALTARIX_BeginUpdate once all four groups and nine items
            // are added.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_EndUpdate();

            uscMenu_Navegacao_Nota_Propria.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Exibir_Titulo = true;

            // Widens the menu by 10 relative to its current width, not to a fixed value.
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Largura_Menu += 10;
            // The status bar is still assigned to the ribbon and the form in the designer. Here it
            // is only hidden.
            ribbonStatusBar.Visible = false;

            // Limpar Filtros
            myUscManutencao_Nota_Propria_Filtro.Limpar_Filtros();

            // Inicializa Evento que Atualiza Grid do Filtro
            myUscManutencao_Nota_Propria_Filtro.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                // Dispatches on the runtime type of the selected control, so a filter change
                // reloads only the visible view. Other views keep their earlier data until they
                // are selected and filtered again. The chart view reloads through Atualizar_Chart
                // rather than Atualizar_Grid. If no type matches, nothing is refreshed.
                if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Sintetico)
                {
                    await myUscManutencao_Nota_Propria_Sintetico.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Sintetico_Pivot)
                {
                    await myUscManutencao_Nota_Propria_Sintetico_Pivot.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Mapa)
                {
                    await myUscManutencao_Nota_Propria_Mapa.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analitico)
                {
                    await myUscManutencao_Nota_Propria_Analitico.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analitico_Pivot)
                {
                    await myUscManutencao_Nota_Propria_Analitico_Pivot.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Grid)
                {
                    await myUscManutencao_Nota_Propria_Pontualidade_Listagem.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Pivot)
                {
                    await myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Atualizar_Grid();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Chart_Barras)
                {
                    await myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Atualizar_Chart();
                }
                else if (uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analytics)
                {
                    myUscManutencao_Nota_Propria_Analytics.Atualizar_Grid();
                }
            };

            // All nine views get the same filter instance. This must happen before any view's
            // Carregar_Filtro or Atualizar_Grid runs.
            myUscManutencao_Nota_Propria_Sintetico.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Sintetico_Pivot.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Analitico.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Analitico_Pivot.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Pontualidade_Listagem.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Mapa.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;
            myUscManutencao_Nota_Propria_Analytics.CALTARIX_Componente_Filtro = myUscManutencao_Nota_Propria_Filtro;

            // Each pivot takes the GridView of its list counterpart as its model. The chart, map
            // and analytics views get no model.
            myUscManutencao_Nota_Propria_Sintetico_Pivot.CALTARIX_GridView_Modelo = myUscManutencao_Nota_Propria_Sintetico.CALTARIX_GridView;
            myUscManutencao_Nota_Propria_Analitico_Pivot.CALTARIX_GridView_Modelo = myUscManutencao_Nota_Propria_Analitico.CALTARIX_GridView;
            myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.CALTARIX_GridView_Modelo = myUscManutencao_Nota_Propria_Pontualidade_Listagem.CALTARIX_GridView;

            // Força seleção da primeira aba
            uscMenu_Navegacao_Nota_Propria.CALTARIX_Selecionar_Item(myUscManutencao_Nota_Propria_Sintetico);
        }

        /// <summary>
        /// Each branch follows the same order. First it initializes the view if Inicializado is
        /// false, so that work is done on first selection only. Then it rebuilds
        /// ribbonPage_Principal for that view, and finally it loads the filter. The calls go to the
        /// form's fields, not to the pattern variables, which works because the menu holds exactly
        /// the instances registered in Inicializar_Componentes.
        /// </summary>
        private void UscMenu_Navegacao_Nota_Propria_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Nota_Propria_Sintetico uscManutencao_Nota_Propria_Sintetico)
            {
                // No Inicializado check here, because Sintetico was already initialized in the
                // Shown handler.
                myUscManutencao_Nota_Propria_Sintetico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Sintetico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Sintetico_Pivot uscManutencao_Nota_Propria_Sintetico_Pivot)
            {
                // For example, the first time the menu selects this pivot, Inicializado is false
                // and Inicializar_Componentes runs. On later selections only the ribbon and the
                // filter are reloaded.
                if (!myUscManutencao_Nota_Propria_Sintetico_Pivot.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Sintetico_Pivot.Inicializar_Componentes();
                }

                myUscManutencao_Nota_Propria_Sintetico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Sintetico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analitico uscManutencao_Nota_Propria_Analitico)
            {
                if (!myUscManutencao_Nota_Propria_Analitico.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Analitico.Inicializar_Componentes();
                }

                myUscManutencao_Nota_Propria_Analitico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Analitico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analitico_Pivot uscManutencao_Nota_Propria_Analitico_Pivot)
            {
                if (!myUscManutencao_Nota_Propria_Analitico_Pivot.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Analitico_Pivot.Inicializar_Componentes();
                }
                myUscManutencao_Nota_Propria_Analitico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Analitico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Grid uscManutencao_Nota_Propria_Pontualidade_Grid)
            {
                if (!myUscManutencao_Nota_Propria_Pontualidade_Listagem.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Pontualidade_Listagem.Inicializar_Componentes();
                }
                myUscManutencao_Nota_Propria_Pontualidade_Listagem.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Pontualidade_Listagem.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Pivot uscManutencao_Nota_Propria_Pontualidade_Pivot)
            {
                if (!myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Inicializar_Componentes();
                }
                myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Chart_Barras uscManutencao_Nota_Propria_Pontualidade_Chart_Barras)
            {
                if (!myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Inicializar_Componentes();
                }
                myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Mapa uscManutencao_Nota_Propria_Mapa)
            {
                if (!myUscManutencao_Nota_Propria_Mapa.Inicializado)
                {
                    myUscManutencao_Nota_Propria_Mapa.Inicializar_Componentes();
                }
                myUscManutencao_Nota_Propria_Mapa.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Mapa.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analytics uscManutencao_Nota_Propria_Analytics)
            {
                // Analytics was initialized in the Shown handler, so like Sintetico it skips the
                // Inicializado check.
                myUscManutencao_Nota_Propria_Analytics.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Analytics.Carregar_Filtro();
            }
        }

        #region CALTARIX.Inicializar_Componentes

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        /// <summary>
        /// The single ribbon page that every view rebuilds through Criar_Ribbon when it is
        /// selected.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao uscMenu_Navegacao_Nota_Propria;
        /// <summary>
        /// Holds the one SVG icon used for the Analytics menu item. It is created with the
        /// components container, so it is released together with that container.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only null if InitializeComponent never ran. Disposing it also disposes
            // svgImageCollection.
            if (disposing && (components != null))
            {
                components.Dispose();
             }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the ribbon, its page, the status bar, the fill-docked menu and the icon
        /// collection between BeginInit/EndInit and SuspendLayout/ResumeLayout. The heights add up
        /// to the client height: 158 for the ribbon, 351 for the menu and 24 for the status bar
        /// make 533, and the status bar sits at 509 (158 + 351). The menu is added to Controls
        /// first because WinForms docks controls from the back of the collection forward, so the
        /// Fill-docked menu gets only the space left after the ribbon and status bar.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Nota_Propria = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1043, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 509);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1043, 24);
            // 
            // uscMenu_Navegacao_Nota_Propria
            // 
            this.uscMenu_Navegacao_Nota_Propria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Nota_Propria.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao_Nota_Propria.Name = "uscMenu_Navegacao_Nota_Propria";
            this.uscMenu_Navegacao_Nota_Propria.Size = new System.Drawing.Size(1043, 351);
            this.uscMenu_Navegacao_Nota_Propria.TabIndex = 4;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("pivotgriddesigner", "image://svgimages/reports/pivotgriddesigner.svg");
            // 
            // frmManutencao_Nota_Propria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 533);
            this.Controls.Add(this.uscMenu_Navegacao_Nota_Propria);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Nota_Propria";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Notas Fiscais Próprias";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
