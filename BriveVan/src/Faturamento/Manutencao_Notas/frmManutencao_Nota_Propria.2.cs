/*
 * Builds a ribbon window that shows one shared filter and nine data views, reached through a
 * navigation menu of four groups. All views are created once, when the form is first shown.
 * Inicializar_Componentes then fills the menu, gives every view the same filter and gives each
 * pivot view the grid view of its tabular view as its model. Two events carry control after that.
 * Choosing a menu item initializes that view if needed, rebuilds its commands on the single ribbon
 * page and loads the filter. The filter's refresh event refreshes only the view currently
 * selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using BriveVan._Componentes;
using DevExpress.Utils;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// A ribbon form whose ribbon has one page, ribbonPage_Principal, which each selected view
    /// fills with its own commands through Criar_Ribbon.
    /// </summary>
    public class frmManutencao_Nota_Propria : RibbonForm
    {
        /// <summary>
        /// The view fields below are assigned only in the Shown handler, so they hold null until
        /// the form is first displayed. The filter never goes into the menu; the views reach it
        /// through CALTARIX_Componente_Filtro.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        private uscManutencao_Nota_Propria_Sintetico myUscManutencao_Nota_Propria_Sintetico;
        private uscManutencao_Nota_Propria_Sintetico_Pivot myUscManutencao_Nota_Propria_Sintetico_Pivot;
        private uscManutencao_Nota_Propria_Analitico myUscManutencao_Nota_Propria_Analitico;
        private uscManutencao_Nota_Propria_Analitico_Pivot myUscManutencao_Nota_Propria_Analitico_Pivot;
        private uscManutencao_Nota_Propria_Pontualidade_Grid myUscManutencao_Nota_Propria_Pontualidade_Listagem;
        private uscManutencao_Nota_Propria_Pontualidade_Pivot myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot;
        private uscManutencao_Nota_Propria_Pontualidade_Chart_Barras myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras;
        private uscManutencao_Nota_Propria_Mapa myUscManutencao_Nota_Propria_Mapa;
        private uscManutencao_Nota_Propria_Analytics myUscManutencao_Nota_Propria_Analytics;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Hosts the views, tracks which one is selected and raises CALTARIX_Selecionar. The
        /// refresh handler reads CALTARIX_UserControl_Selecionado to decide which view to reload.
        /// </summary>
        private uscMenu_Navegacao uscMenu_Navegacao_Nota_Propria;
        /// <summary>
        /// Holds a single SVG, keyed "pivotgriddesigner", which becomes the icon of the "Análises
        /// &amp; BI" menu item.
        /// </summary>
        private SvgImageCollection svgImageCollection;
        /// <summary>
        /// Owns svgImageCollection, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components = null;

        public frmManutencao_Nota_Propria()
        {
            // Must run first, because it creates uscMenu_Navegacao_Nota_Propria, which the next
            // line subscribes to.
            InitializeComponent();

            // Subscribed in the constructor, before Shown, so that the first selection made inside
            // Inicializar_Componentes is already handled.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Selecionar += UscMenu_Navegacao_Nota_Propria_CALTARIX_Selecionar;
            // WinForms raises Shown only the first time a form is displayed, so the views and the
            // menu are built once per form instance.
            this.Shown += (ss, ee) =>
            {
                // Marks the form busy while the views are built; if any step below throws,
                // CALTARIX_Trabalho_Descansar is never reached.
                this.CALTARIX_Trabalho_Iniciar();

                // Sintetico is the only view constructed with the form itself as an argument; the
                // filter and the other views take none.
                this.myUscManutencao_Nota_Propria_Filtro = new uscManutencao_Nota_Propria_Filtro();
                this.myUscManutencao_Nota_Propria_Sintetico = new uscManutencao_Nota_Propria_Sintetico(this);
                this.myUscManutencao_Nota_Propria_Sintetico_Pivot = new uscManutencao_Nota_Propria_Sintetico_Pivot();
                this.myUscManutencao_Nota_Propria_Analitico = new uscManutencao_Nota_Propria_Analitico();
                this.myUscManutencao_Nota_Propria_Analitico_Pivot = new uscManutencao_Nota_Propria_Analitico_Pivot();
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem = new uscManutencao_Nota_Propria_Pontualidade_Grid();
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot = new uscManutencao_Nota_Propria_Pontualidade_Pivot();
                this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras = new uscManutencao_Nota_Propria_Pontualidade_Chart_Barras();
                this.myUscManutencao_Nota_Propria_Mapa = new uscManutencao_Nota_Propria_Mapa();
                this.myUscManutencao_Nota_Propria_Analytics = new uscManutencao_Nota_Propria_Analytics();
                // Order matters: this method wires the filter and the pivot models and selects
                // Sintetico, which raises CALTARIX_Selecionar before Sintetico's own
                // Inicializar_Componentes below has run.
                this.Inicializar_Componentes();               
                // Only Sintetico and Analytics are initialized eagerly. The other seven wait until
                // they are first selected, where the handler checks Inicializado.
                this.myUscManutencao_Nota_Propria_Sintetico.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Analytics.Inicializar_Componentes();
                this.CALTARIX_Trabalho_Descansar();
            };
        }

        private void Inicializar_Componentes()
        {
            // BeginUpdate/EndUpdate wrap all the group and item additions. Items fall under the
            // group added most recently, so the order of these calls sets the menu layout.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Visualizações", null);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Sintético", this.myUscManutencao_Nota_Propria_Sintetico, CALTARIX.Resources.Icones_16.Tabela_Sintetico);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Analítico", this.myUscManutencao_Nota_Propria_Analitico, CALTARIX.Resources.Icones_16.Tabela_Analitico);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Tabela Sintética", this.myUscManutencao_Nota_Propria_Sintetico_Pivot, CALTARIX.Resources.Icones_16.PivotTable);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Tabela Analítica", this.myUscManutencao_Nota_Propria_Analitico_Pivot, CALTARIX.Resources.Icones_16.PivotTable);
            // Pontualidade is the only group given an icon; the other three groups pass null.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Pontualidade", CALTARIX.Resources.Icones_16.Sino_1);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Listagem", this.myUscManutencao_Nota_Propria_Pontualidade_Listagem, CALTARIX.Resources.Icones_16.Lista_1);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Tabela Dinâmica", this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot, CALTARIX.Resources.Icones_16.PivotTable);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Gráfico de Barras", this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras, CALTARIX.Resources.Icones_16.Grafico_Barras_2);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Grupo("Consultas", null);
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Distribuição Geográfica", this.myUscManutencao_Nota_Propria_Mapa, CALTARIX.Resources.Icones_16.Pino_1);
            // The SVG is rendered at 16×16 to match the Icones_16 images. The key must equal the
            // name registered in InitializeComponent.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Adicionar_Item("Análises & BI", this.myUscManutencao_Nota_Propria_Analytics, this.svgImageCollection["pivotgriddesigner"].CALTARIX_GetImage(16, 16));
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_EndUpdate();
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Exibir_Menu = true;
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Exibir_Titulo = true;
            // Widens the menu by 10 relative to its current width. The Shown handler runs once, so
            // the increase happens once.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Largura_Menu += 10;

            // The status bar created by the designer code is hidden here.
            this.ribbonStatusBar.Visible = false;

            // The filter is cleared before the refresh handler below is attached, so no view is
            // reloaded as part of this reset.
            this.myUscManutencao_Nota_Propria_Filtro.Limpar_Filtros();
            // Chooses the view to reload from the runtime type of the selected control. The nine
            // types match the nine menu items. For example, with "Gráfico de Barras" selected the
            // chart branch runs, calling Atualizar_Chart instead of Atualizar_Grid. If no matching
            // view is selected, nothing happens. Because the lambda is async, an exception from an
            // awaited refresh is not returned to the object that raised the event.
            this.myUscManutencao_Nota_Propria_Filtro.CALTARIX_Atualizar_Grid += async (s, e) =>
            {
                if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Sintetico)
                {
                    await this.myUscManutencao_Nota_Propria_Sintetico.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Sintetico_Pivot)
                {
                    await this.myUscManutencao_Nota_Propria_Sintetico_Pivot.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Mapa)
                {
                    await this.myUscManutencao_Nota_Propria_Mapa.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analitico)
                {
                    await this.myUscManutencao_Nota_Propria_Analitico.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analitico_Pivot)
                {
                    await this.myUscManutencao_Nota_Propria_Analitico_Pivot.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Grid)
                {
                    await this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Pivot)
                {
                    await this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Atualizar_Grid();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Pontualidade_Chart_Barras)
                {
                    await this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Atualizar_Chart();
                }
                else if (this.uscMenu_Navegacao_Nota_Propria.CALTARIX_UserControl_Selecionado is uscManutencao_Nota_Propria_Analytics)
                {
                    // Analytics is the only branch whose refresh call is not awaited, so the
                    // handler returns without waiting for it to finish.
                    this.myUscManutencao_Nota_Propria_Analytics.Atualizar_Grid();
                }
            };
            // All nine views get the same filter instance, so criteria entered once still apply
            // after switching to another view.
            this.myUscManutencao_Nota_Propria_Sintetico.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Sintetico_Pivot.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Analitico.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Analitico_Pivot.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Mapa.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            this.myUscManutencao_Nota_Propria_Analytics.CALTARIX_Componente_Filtro = this.myUscManutencao_Nota_Propria_Filtro;
            // Links each pivot view to the grid view of its tabular counterpart. These properties
            // are read before the tabular views have run Inicializar_Componentes, so the pivots
            // receive the grid view objects as they stand right after construction.
            this.myUscManutencao_Nota_Propria_Sintetico_Pivot.CALTARIX_GridView_Modelo = this.myUscManutencao_Nota_Propria_Sintetico.CALTARIX_GridView;
            this.myUscManutencao_Nota_Propria_Analitico_Pivot.CALTARIX_GridView_Modelo = this.myUscManutencao_Nota_Propria_Analitico.CALTARIX_GridView;
            this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.CALTARIX_GridView_Modelo = this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.CALTARIX_GridView;

            // Selecting the first view comes last because it raises CALTARIX_Selecionar, which
            // builds the ribbon and loads the filter, and that needs the filter reference assigned
            // above.
            this.uscMenu_Navegacao_Nota_Propria.CALTARIX_Selecionar_Item(this.myUscManutencao_Nota_Propria_Sintetico);
        }

        /// <summary>
        /// Rebuilds the ribbon for the chosen view and loads the shared filter each time an item is
        /// selected; this only works once Inicializar_Componentes has assigned
        /// CALTARIX_Componente_Filtro on every view.
        /// </summary>
        private void UscMenu_Navegacao_Nota_Propria_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every branch follows the same order: initialize if needed, build the ribbon, then
            // load the filter. Carregar_Filtro relies on the filter assigned in
            // Inicializar_Componentes. The Sintetico branch has no Inicializado check, because the
            // Shown handler initializes Sintetico right after this first selection.
            if (e.Controle is uscManutencao_Nota_Propria_Sintetico)
            {
                this.myUscManutencao_Nota_Propria_Sintetico.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Sintetico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Sintetico_Pivot)
            {
                // Lazy initialization. The first time Tabela Sintética is chosen, Inicializado is
                // false and Inicializar_Componentes runs; on later selections only Criar_Ribbon
                // and Carregar_Filtro run.
                if (!this.myUscManutencao_Nota_Propria_Sintetico_Pivot.Inicializado)
                    this.myUscManutencao_Nota_Propria_Sintetico_Pivot.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Sintetico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Sintetico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analitico)
            {
                if (!this.myUscManutencao_Nota_Propria_Analitico.Inicializado)
                    this.myUscManutencao_Nota_Propria_Analitico.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Analitico.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Analitico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analitico_Pivot)
            {
                if (!this.myUscManutencao_Nota_Propria_Analitico_Pivot.Inicializado)
                    this.myUscManutencao_Nota_Propria_Analitico_Pivot.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Analitico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Analitico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Grid)
            {
                if (!this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.Inicializado)
                    this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Pivot)
            {
                if (!this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Inicializado)
                    this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Pontualidade_Listagem_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Pontualidade_Chart_Barras)
            {
                if (!this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Inicializado)
                    this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Inicializar_Componentes();
                this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Criar_Ribbon(ribbonPage_Principal);
                this.myUscManutencao_Nota_Propria_Pontualidade_Chart_Barras.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Mapa)
            {
                if (!this.myUscManutencao_Nota_Propria_Mapa.Inicializado)
                    this.myUscManutencao_Nota_Propria_Mapa.Inicializar_Componentes();
                myUscManutencao_Nota_Propria_Mapa.Criar_Ribbon(this.ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Mapa.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Nota_Propria_Analytics)
            {
                // No Inicializado check here; this branch relies on the Shown handler having
                // already called Analytics.Inicializar_Componentes.
                myUscManutencao_Nota_Propria_Analytics.Criar_Ribbon(this.ribbonPage_Principal);
                myUscManutencao_Nota_Propria_Analytics.Carregar_Filtro();
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true; the base Form
        /// then handles the controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ribbon, its single "Principal" page, the status bar, the navigation menu and
        /// the SVG collection. The menu is docked Fill and added to Controls before the status bar
        /// and the ribbon. That puts it first in the z-order, so WinForms docks it last and it
        /// takes the space left between the ribbon and the status bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbon_Principal = new RibbonControl();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.uscMenu_Navegacao_Nota_Propria = new uscMenu_Navegacao();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((ISupportInitialize)this.ribbon_Principal).BeginInit();
            ((ISupportInitialize)this.svgImageCollection).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new Size(1043, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 509);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new Size(1043, 24);
            // 
            // uscMenu_Navegacao_Nota_Propria
            // 
            this.uscMenu_Navegacao_Nota_Propria.Dock = DockStyle.Fill;
            this.uscMenu_Navegacao_Nota_Propria.Location = new Point(0, 158);
            this.uscMenu_Navegacao_Nota_Propria.Name = "uscMenu_Navegacao_Nota_Propria";
            this.uscMenu_Navegacao_Nota_Propria.Size = new Size(1043, 351);
            this.uscMenu_Navegacao_Nota_Propria.TabIndex = 4;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("pivotgriddesigner", "image://svgimages/reports/pivotgriddesigner.svg");
            // 
            // frmManutencao_Nota_Propria
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1043, 533);
            this.Controls.Add(this.uscMenu_Navegacao_Nota_Propria);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Nota_Propria";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Notas Fiscais Próprias";
            ((ISupportInitialize)this.ribbon_Principal).EndInit();
            ((ISupportInitialize)this.svgImageCollection).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
