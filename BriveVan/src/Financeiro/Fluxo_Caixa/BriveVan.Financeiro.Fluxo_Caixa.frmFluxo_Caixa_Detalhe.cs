/*
 * Shows one stored cash-flow projection through several views picked from a hamburger menu beside
 * a content area in a maximised Fluent window. The constructor reloads the projection by ID, sets
 * which menu items are enabled and visible from its mode, and waits for Shown to make the first
 * selection. The selection handler builds each view on first use and gives every one the same
 * projection object. It then loads the view, keeps it in its field and puts it into the single
 * content container. Dispose releases the kept views, since the designer's component container
 * does not hold them.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
	/// <summary>
	/// A Fluent-design form whose title bar control, navigation menu and content container are tied
	/// to it in InitializeComponent through FluentDesignFormControl, NavigationControl and
	/// ControlContainer.
	/// </summary>
	public class frmFluxo_Caixa_Detalhe : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
	{
        /// <summary>
        /// The one projection instance that is handed to every view, so each view reads the same
        /// loaded object rather than its own copy.
        /// </summary>
        private BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;

        /// <summary>
        /// These four fields hold views of the same user control type, which differ only in the
        /// break period they are built with; each stays null until its menu item is first selected.
        /// </summary>
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Trimestral;
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Mensal;
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Semanal;
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Diario;

        /// <summary>
        /// Like the tree-list fields, these are filled on first selection and then reused, so a
        /// null value means the view has never been opened in this form.
        /// </summary>
        private uscFluxo_Caixa_Detalhe_Previsto_Analitico myVisualizacao_Previsto_Analitico;
        private uscFluxo_Caixa_Detalhe_Realizado_Analitico myVisualizacao_Realizado_Analitico;
        private uscFluxo_Caixa_Detalhe_Graficos myVisualizacao_Graficos;
        private uscFluxo_Caixa_Detalhe_Centro_Custo myVisualizacao_Centro_Custo;

        /// <summary>
        /// Docked to Fill and set as the form's ControlContainer; the selection handler keeps at
        /// most one view in its Controls at a time.
        /// </summary>
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        /// <summary>
        /// The hamburger menu whose SelectedElement drives which view is shown; its only top-level
        /// element is the expanded group that holds the eight view items.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        /// <summary>
        /// The parent group holding the view items; selecting it matches no branch of the handler,
        /// so the content is left as it was.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Trimestral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Mensal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Semanal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Diaria;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Previsto_Analitico;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Realizado_Analitico;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Graficos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Centro_Custo;
        /// <summary>
        /// Null until InitializeComponent creates it; in the shown code only
        /// fluentFormDefaultManager1 is registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmFluxo_Caixa_Detalhe(BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa)
		{
            // A connection of its own is opened just for the reload below, built from the
            // connection string of the logged-on session.
            var myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The form reloads the projection by ID on its own connection instead of using the
            // object passed in, so every view reads the stored state and only the ID of the
            // argument matters.
            this.myFluxo_Caixa = new BriveVan.Objetos.clsFluxo_Caixa(Util.Sessao.Sessao_Atual, myConexao);
            // Only the ID is copied across, so Carregar must have a valid stored ID; if the
            // argument is null this line throws before the form is built.
            this.myFluxo_Caixa.ID = objFluxo_Caixa.ID;
            // Carregar fills the new object, including Modo, which the menu rules below read.
            this.myFluxo_Caixa.Carregar();
            // The connection is closed before any view is built, so each view's Carregar must not
            // rely on this connection staying open.
            myConexao.Fechar();
            // The designer controls must exist before the lines below touch the menu elements.
            this.InitializeComponent();

            // The monthly and daily items are always enabled, and the quarterly, cost-centre and
            // chart items keep the designer's enabled state, so only the two analytic items vary
            // with the projection.
            accordionControlElement_Visualizacao_Mensal.Enabled = true;
            accordionControlElement_Visualizacao_Diaria.Enabled = true;
            // The planned detail view is offered unless the projection is actual-only, and the
            // actual view unless it is planned-only, so a projection in any other mode offers
            // both; the designer starts both disabled, so these two lines alone decide it.
            accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = myFluxo_Caixa.Modo != BriveVan.Objetos.clsFluxo_Caixa.eModo.Realizado;
            // For example, Modo = Previsto gives planned enabled and actual disabled, while Modo =
            // Realizado gives the reverse.
            accordionControlElement_Visualizacao_Realizado_Analitico.Enabled = myFluxo_Caixa.Modo != BriveVan.Objetos.clsFluxo_Caixa.eModo.Previsto;

            // The designer hides and disables the weekly element, so both flags must be set here
            // or the weekly breakdown never appears in the menu.
            accordionControlElement_Visualizacao_Semanal.Visible = true;
            // The weekly item is listed between quarterly and daily in the group, so it shows up
            // in that place once made visible.
            accordionControlElement_Visualizacao_Semanal.Enabled = true;

            // The quarterly and actual elements have no image of their own in the resources, so
            // they borrow the monthly and planned icons; this must run after InitializeComponent
            // has loaded those images.
            this.accordionControlElement_Visualizacao_Trimestral.ImageOptions.SvgImage = this.accordionControlElement_Visualizacao_Mensal.ImageOptions.SvgImage;
            // Both elements then point to the same SvgImage object as the monthly and planned
            // items.
            this.accordionControlElement_Visualizacao_Realizado_Analitico.ImageOptions.SvgImage = this.accordionControlElement_Visualizacao_Previsto_Analitico.ImageOptions.SvgImage;

            // Must follow InitializeComponent, since it sets properties on accordionControl_Menu.
            this.Inicializar_Componentes();

            // The handler is attached after the enabled flags are set, and the first selection is
            // deferred to Shown so the monthly view loads only once the maximised form is on
            // screen.
            accordionControl_Menu.SelectedElementChanged += AccordionControl_Menu_SelectedElementChanged;
            // Shown is raised only the first time the form is displayed, so this anonymous handler
            // selects monthly once and is never detached.
            this.Shown += delegate
            {
                // SelectElement raises SelectedElementChanged, so the handler builds, loads and
                // shows the monthly view on the first display.
                accordionControl_Menu.SelectElement(accordionControlElement_Visualizacao_Mensal);
            };
		}

        /// <summary>
        /// Applies the window icon, the maximised state and menu selection; the constructor calls
        /// it once, after the designer setup.
        /// </summary>
        private void Inicializar_Componentes()
		{
			// The icon comes from the CALTARIX SVG resources, not from this form's own resource
			// file.
			this.CALTARIX_Ajustar_Icone(global::CALTARIX.Resources.Icones_SVG.Dinheiro_1);
            // Set before the form is shown, so the first view is built at the full window size.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Lets menu items become the SelectedElement that the handler compares against.
            accordionControl_Menu.AllowItemSelection = true;
		}

        /// <summary>
        /// Each view is built and loaded once, on its first selection, and then kept; later
        /// selections only swap it back into the container, so data reflects the moment the view
        /// was first opened.
        /// </summary>
        private void AccordionControl_Menu_SelectedElementChanged(object sender, DevExpress.XtraBars.Navigation.SelectedElementChangedEventArgs e)
        {
            // Each branch compares by reference against the element fields, and at most one branch
            // runs per change.
            if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Mensal)
            {
                // The busy indicator wraps only the first construction and load; reselecting a
                // cached view skips it.
                if (myVisualizacao_Mensal == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    // The break type passed here is the only thing that makes this view monthly;
                    // the quarterly, weekly and daily branches differ in this argument alone.
                    myVisualizacao_Mensal = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Mensal);
                    myVisualizacao_Mensal.Dock = System.Windows.Forms.DockStyle.Fill;
                    // The tree-list views can ask to close the whole window, so their close
                    // request is forwarded to this form; the detail, cost-centre and chart views
                    // have no such wiring.
                    myVisualizacao_Mensal.CALTARIX_Fechar_Tela += (s, _) => this.Close();
                    // The field is set before Carregar runs, so if loading throws, the instance
                    // stays cached and a later selection adds it without loading it again.
                    myVisualizacao_Mensal.Carregar();                    

                    // Not reached if construction or loading throws.
                    this.CALTARIX_Trabalho_Descansar();
                }

                // Clearing removes the previous view from the container without disposing it,
                // which is what lets the cached instance be added again later.
                fluentDesignFormContainer.Controls.Clear();
                // The view was docked to Fill, so it takes up the whole container beside the menu.
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Mensal);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Trimestral)
            {
                // Same flow as the monthly branch, with the quarterly break.
                if (myVisualizacao_Trimestral == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    myVisualizacao_Trimestral = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Trimestral);
                    myVisualizacao_Trimestral.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Trimestral.CALTARIX_Fechar_Tela += (s, _) => this.Close();
                    myVisualizacao_Trimestral.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Trimestral);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Semanal)
            {
                if (myVisualizacao_Semanal == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    myVisualizacao_Semanal = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Semanal);
                    myVisualizacao_Semanal.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Semanal.CALTARIX_Fechar_Tela += (s, _) => this.Close();
                    myVisualizacao_Semanal.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Semanal);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Diaria)
            {
                if (myVisualizacao_Diario == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    // The daily view is kept in myVisualizacao_Diario, while its menu element is
                    // named Diaria.
                    myVisualizacao_Diario = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Diario);
                    myVisualizacao_Diario.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Diario.CALTARIX_Fechar_Tela += (s, _) => this.Close();
                    myVisualizacao_Diario.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Diario);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Previsto_Analitico)
            {
                if (myVisualizacao_Previsto_Analitico == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    // The analytic, cost-centre and chart views take only the projection and have
                    // no break type.
                    myVisualizacao_Previsto_Analitico = new uscFluxo_Caixa_Detalhe_Previsto_Analitico(myFluxo_Caixa);
                    myVisualizacao_Previsto_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Previsto_Analitico.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Previsto_Analitico);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Realizado_Analitico)
            {
                if (myVisualizacao_Realizado_Analitico == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    myVisualizacao_Realizado_Analitico = new uscFluxo_Caixa_Detalhe_Realizado_Analitico(myFluxo_Caixa);
                    myVisualizacao_Realizado_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Realizado_Analitico.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Realizado_Analitico);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Centro_Custo)
            {
                if (myVisualizacao_Centro_Custo == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    myVisualizacao_Centro_Custo = new uscFluxo_Caixa_Detalhe_Centro_Custo(myFluxo_Caixa);
                    myVisualizacao_Centro_Custo.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Centro_Custo.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Centro_Custo);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Graficos)
            {
                if (myVisualizacao_Graficos == null)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    myVisualizacao_Graficos = new uscFluxo_Caixa_Detalhe_Graficos(myFluxo_Caixa);
                    myVisualizacao_Graficos.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Graficos.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }

                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(myVisualizacao_Graficos);
            }

            // This runs on every selection change, including one that matches no view, leaving the
            // container as it was.
            fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// The cached views are not in components; they are disposed here whether or not they
        /// sit in the container's Controls at close time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the default manager registered in components before the cached views are
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The null-conditional calls skip views that were never opened, so closing right
                // after the monthly view opens disposes only that one.
                myVisualizacao_Trimestral?.Dispose();
                myVisualizacao_Mensal?.Dispose();
                myVisualizacao_Semanal?.Dispose();
                myVisualizacao_Diario?.Dispose();
                myVisualizacao_Previsto_Analitico?.Dispose();
                myVisualizacao_Realizado_Analitico?.Dispose();
                myVisualizacao_Graficos?.Dispose();
                myVisualizacao_Centro_Custo?.Dispose();
            }
            // Runs last, after the cached views, so the base form then releases its own child
            // controls and the Fluent parts.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout sizes here are design-time values; the form is maximised at runtime and the
        /// container fills the space beside the hamburger menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFluxo_Caixa_Detalhe));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Trimestral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Mensal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Semanal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Diaria = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Previsto_Analitico = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Realizado_Analitico = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Centro_Custo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Graficos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(212, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(645, 559);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Menu.Size = new System.Drawing.Size(212, 559);
            this.accordionControl_Menu.TabIndex = 1;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Visualizacao_Trimestral,
            this.accordionControlElement_Visualizacao_Mensal,
            this.accordionControlElement_Visualizacao_Semanal,
            this.accordionControlElement_Visualizacao_Diaria,
            this.accordionControlElement_Visualizacao_Previsto_Analitico,
            this.accordionControlElement_Visualizacao_Realizado_Analitico,
            this.accordionControlElement_Visualizacao_Centro_Custo,
            this.accordionControlElement_Visualizacao_Graficos});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Visualizações";
            // 
            // accordionControlElement_Visualizacao_Trimestral
            // 
            this.accordionControlElement_Visualizacao_Trimestral.Name = "accordionControlElement_Visualizacao_Trimestral";
            this.accordionControlElement_Visualizacao_Trimestral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Trimestral.Text = "Trimestral";
            // 
            // accordionControlElement_Visualizacao_Mensal
            // 
            this.accordionControlElement_Visualizacao_Mensal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Mensal.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Mensal.Name = "accordionControlElement_Visualizacao_Mensal";
            this.accordionControlElement_Visualizacao_Mensal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Mensal.Text = "Mensal x Contas";
            // 
            // accordionControlElement_Visualizacao_Semanal
            // 
            this.accordionControlElement_Visualizacao_Semanal.Enabled = false;
            this.accordionControlElement_Visualizacao_Semanal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Semanal.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Semanal.Name = "accordionControlElement_Visualizacao_Semanal";
            this.accordionControlElement_Visualizacao_Semanal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Semanal.Text = "Semanal";
            this.accordionControlElement_Visualizacao_Semanal.Visible = false;
            // 
            // accordionControlElement_Visualizacao_Diaria
            // 
            this.accordionControlElement_Visualizacao_Diaria.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Diaria.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Diaria.Name = "accordionControlElement_Visualizacao_Diaria";
            this.accordionControlElement_Visualizacao_Diaria.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Diaria.Text = "Diário x Contas";
            // 
            // accordionControlElement_Visualizacao_Previsto_Analitico
            // 
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = false;
            this.accordionControlElement_Visualizacao_Previsto_Analitico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Previsto_Analitico.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Name = "accordionControlElement_Visualizacao_Previsto_Analitico";
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Text = "Previsto Analítico";
            // 
            // accordionControlElement_Visualizacao_Realizado_Analitico
            // 
            this.accordionControlElement_Visualizacao_Realizado_Analitico.Enabled = false;
            this.accordionControlElement_Visualizacao_Realizado_Analitico.Name = "accordionControlElement_Visualizacao_Realizado_Analitico";
            this.accordionControlElement_Visualizacao_Realizado_Analitico.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Realizado_Analitico.Text = "Realizado Analítico";
            // 
            // accordionControlElement_Visualizacao_Centro_Custo
            // 
            this.accordionControlElement_Visualizacao_Centro_Custo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Centro_Custo.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Centro_Custo.Name = "accordionControlElement_Visualizacao_Centro_Custo";
            this.accordionControlElement_Visualizacao_Centro_Custo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Centro_Custo.Text = "Centro de Custo";
            // 
            // accordionControlElement_Visualizacao_Graficos
            // 
            this.accordionControlElement_Visualizacao_Graficos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Graficos.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Graficos.Name = "accordionControlElement_Visualizacao_Graficos";
            this.accordionControlElement_Visualizacao_Graficos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Visualizacao_Graficos.Text = "Gráficos";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(857, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // frmFluxo_Caixa_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 590);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmFluxo_Caixa_Detalhe";
            this.NavigationControl = this.accordionControl_Menu;
            this.Text = "Análise de Fluxo de Caixa - ID: {0} - Filial: {1}";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
