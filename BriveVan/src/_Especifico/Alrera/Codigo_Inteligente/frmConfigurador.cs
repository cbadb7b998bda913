/*
 * Builds a configuration window with a hamburger-style accordion menu on the left and a content
 * container filling the rest, and shows one panel at a time in that container. Each leaf menu
 * item's Click is wired in the constructor, and all but one route through Carregar_Painel, which
 * clears the container, loads the panel if needed and docks it to fill. Atributos and the two
 * poka-yoke panels live in fields for the form's lifetime and use their Tag as a loaded-once
 * marker, while the other panels are rebuilt on each click. The Testar item runs the generator
 * without changing the panel shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.FluentDesignSystem;

using BriveVan._Especifico.Alrera.Drummer;
using BriveVan.Componentes.Extensoes;
using BriveVan.Integracoes.Drummer;

using BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador;
using BriveVan._Especifico.Alrera.Importador_Estrutura;
using BriveVan._Especifico.Alrera.Listagem_Ferramentas;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    /// <summary>
    /// A FluentDesignForm whose ControlContainer and NavigationControl are set in
    /// InitializeComponent, so the menu and the content area are the framework's standard fluent
    /// layout.
    /// </summary>
    public class frmConfigurador : FluentDesignForm
    {
        #region Membros

        /// <summary>
        /// Atributos, Teste and both poka-yoke panels are created once with the form and reused
        /// across visits.
        /// </summary>
        private uscConfigurador_Atributos myUscConfigurador_Atributos = new uscConfigurador_Atributos();
        private uscConfigurador_Teste myUscConfigurador_Teste = new uscConfigurador_Teste();

        private uscConfigurador_PokaYoke_Borracha myPokaYoke_Borracha = new uscConfigurador_PokaYoke_Borracha();
        private uscConfigurador_PokaYoke_PU myPokaYoke_PU = new uscConfigurador_PokaYoke_PU();

        /// <summary>
        /// These fields stay null until their menu item is first clicked; each click then replaces
        /// the field with a new, already loaded instance.
        /// </summary>
        private uscDrummer_APS_Tabelas myAlreraismo = null;
        private uscDrummer_APS_Log myLog = null;
        private uscImportador_Estrutura myImportador = null;
        /// <summary>
        /// Carregar_Painel checks this field's Tag, not the argument's, so the click handler must
        /// assign its new instance here before calling it.
        /// </summary>
        private uscConfigurador_Estrutura_Borracha myMP_Borracha = new uscConfigurador_Estrutura_Borracha();
        private uscConfigurador_Estrutura_PU myMP_PU = new uscConfigurador_Estrutura_PU();

        /// <summary>
        /// Like the fields above, each of these is null until its first click and is replaced by a
        /// loaded instance on every click.
        /// </summary>
        private uscAlrera_Produtos myAlrera_Produtos = null;
        private uscAlrera_Ferramentas myAlrera_Ferramentas = null;
        private uscAlrera_Perfil myAlrera_Perfis = null;
        
        #endregion



        #region Construtor

        public frmConfigurador()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to a menu element that only
            // exists once the designer code has created it.
            Inicializar_Componentes();

            // The same field instance is passed every time, so its data is loaded on the first
            // visit only and its state survives switching to other panels.
            accordionControlElement_Atributos.Click += (s, e) => { Carregar_Painel(myUscConfigurador_Atributos); };
            // This item opens no panel: it calls the generator directly and leaves the current
            // panel in the container. The elapsed-time output is required by the signature but not
            // used here.
            accordionControlElement_Testar.Click += (s, e) => { DateTime e_timeElapsed; UtilGerador.Novo(out e_timeElapsed); };

            accordionControlElement_PokaYoke_Borracha.Click += (s, e) => { Carregar_Painel(myPokaYoke_Borracha); };
            accordionControlElement_PokaYoke_PU.Click += (s, e) => {Carregar_Painel(myPokaYoke_PU); };

            // These panels are created and loaded before Carregar_Painel runs, which has no branch
            // for their types, so each visit shows freshly loaded data.
            accordionControlElement_Sync.Click += (s, e) => {myAlreraismo = new uscDrummer_APS_Tabelas(); myAlreraismo.Carregar(); Carregar_Painel(myAlreraismo); };
            // Here Carregar runs before Carregar_Painel, so this load happens outside the
            // CALTARIX_Trabalho_Iniciar/Descansar bracket; the three listing items below follow
            // the same order.
            accordionControlElement_Log.Click += (s, e) => {myLog = new uscDrummer_APS_Log(); myLog.Carregar(); Carregar_Painel(myLog); };
            // No Carregar is called on the importer panel, either here or in Carregar_Painel; it
            // is only built and shown.
            accordionControlElement_Importar_Estruturas.Click += (s, e) => {myImportador = new uscImportador_Estrutura(); Carregar_Painel(myImportador); };

            // A new instance replaces the field on every click, so its Tag starts null and
            // Carregar_Painel loads it again each visit; edits shown in the previous instance are
            // not carried over.
            accordionControlElement_MP_Borracha.Click += (s, e) => { myMP_Borracha = new uscConfigurador_Estrutura_Borracha(); Carregar_Painel(myMP_Borracha); };
            // As with MP_Borracha, each visit builds and loads a fresh panel.
            accordionControlElement_MP_PU.Click += (s, e) => { myMP_PU = new uscConfigurador_Estrutura_PU(); Carregar_Painel(myMP_PU); };

            accordionControlElement_Cadastro_Produto.Click += (s, e) => {myAlrera_Produtos = new uscAlrera_Produtos(); myAlrera_Produtos.Carregar(); Carregar_Painel(myAlrera_Produtos); };
            accordionControlElement_Cadastro_Ferramentas.Click += (s, e) => {myAlrera_Ferramentas = new uscAlrera_Ferramentas(); myAlrera_Ferramentas.Carregar(); Carregar_Painel(myAlrera_Ferramentas); };
            accordionControlElement_Cadastro_Perfis.Click += (s, e) => {myAlrera_Perfis = new uscAlrera_Perfil(); myAlrera_Perfis.Carregar(); Carregar_Painel(myAlrera_Perfis); };
        }

        /// <summary>
        /// Links the Atributos menu element to the panel it shows through the element's own Tag,
        /// which is separate from the panel's Tag used as a load marker.
        /// </summary>
        private void Inicializar_Componentes()
        {
            accordionControlElement_Atributos.Tag = myUscConfigurador_Atributos;
        }

        #endregion



        #region Carregar

        /// <summary>
        /// Shows one panel in the content area in place of the current one, loading reused panels
        /// on their first visit only.
        /// </summary>
        private void Carregar_Painel(UserControl control)
        {
            // Iniciar and Descansar bracket the whole swap, including any first-time load.
            fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();

            // Clear only detaches the previous panel, so instances held in fields keep their state
            // and can be added back on a later visit.
            fluentDesignFormContainer.Controls.Clear();
            // A panel's Tag doubles as its "already loaded" marker: null means Carregar has not
            // yet completed, and any non-null value skips the reload on later visits. Only the
            // panels kept across clicks are checked here. The others are rebuilt and loaded in
            // their click handlers.
            if (control is uscConfigurador_Atributos)
            {
                // The type test is on the argument but the check and load use the field; this
                // holds because the Atributos handler always passes that same field.
                if (myUscConfigurador_Atributos.Tag == null)
                {
                    // Tag is set only after Carregar returns, so if loading throws, Tag stays null
                    // and the next visit retries the load.
                    myUscConfigurador_Atributos.Carregar();
                    // Any non-null value works as the marker, because only nullness is tested.
                    myUscConfigurador_Atributos.Tag = "";
                }
            }
            else if (control is uscConfigurador_PokaYoke_Borracha)
            {
                if (myPokaYoke_Borracha.Tag == null)
                {
                    // Both poka-yoke panels are loaded with -1 on their first visit only.
                    myPokaYoke_Borracha.Carregar(-1);
                    myPokaYoke_Borracha.Tag = "";
                }
            }
            else if (control is uscConfigurador_PokaYoke_PU)
            {
                if (myPokaYoke_PU.Tag == null)
                {
                    myPokaYoke_PU.Carregar(-1);
                    myPokaYoke_PU.Tag = "";
                }
            }
            else if (control is uscConfigurador_Estrutura_Borracha)
            {
                // Because the field is read here, an instance passed without first being stored in
                // myMP_Borracha would skip its load.
                if (myMP_Borracha.Tag == null)
                {
                    myMP_Borracha.Carregar();
                    myMP_Borracha.Tag = "";
                }
            }
            else if (control is uscConfigurador_Estrutura_PU)
            {
                if (myMP_PU.Tag == null)
                {
                    myMP_PU.Carregar();
                    myMP_PU.Tag = "";
                }
            }
            // Fill makes the panel take the whole container, whatever size it had before it was
            // added.
            control.Dock = DockStyle.Fill;
            // After Clear, the container holds exactly this one panel.
            fluentDesignFormContainer.Controls.Add(control);

            fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region UI_DESINGER



        /// <summary>
        /// components owns fluentFormDefaultManager1, which was created with it, so disposing the
        /// container disposes the manager; controls still in the form, including the panel shown,
        /// are handled by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Registers non-visual components for disposal; the fluent form manager is the only one
        /// added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Atributos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Testar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_PokaYoke_Borracha;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Sync;
        /// <summary>
        /// Group headers: accordionControlElement3 is Gerador, 2 is Drummer, 1 is Diversos, and 5
        /// (Borracha) and 4 (PU) are nested inside Gerador.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Log;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Importar_Estruturas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_PokaYoke_PU;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_MP_Borracha;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Produto;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Ferramentas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_MP_PU;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement5;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement4;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Perfis;

        /// <summary>
        /// Menu order comes from the Elements.AddRange calls, not from creation order, so
        /// Cadastro_Perfis shows third under Diversos though it is created last. The container is
        /// added to Controls first, which places it in front in z-order so it docks after the title
        /// bar and the left menu and fills what is left. With a client area of 829x676, a 31-high
        /// title bar and a 190-wide menu, the container gets 829 - 190 = 639 by 676 - 31 = 645 at
        /// point (190, 31), matching its designer size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurador));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Atributos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Testar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement5 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_PokaYoke_Borracha = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_MP_Borracha = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement4 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_PokaYoke_PU = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_MP_PU = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Sync = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Log = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastro_Produto = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastro_Ferramentas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Importar_Estruturas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            this.accordionControlElement_Cadastro_Perfis = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(190, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(639, 645);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl1
            // 
            this.accordionControl1.AllowItemSelection = true;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement3,
            this.accordionControlElement2,
            this.accordionControlElement1});
            this.accordionControl1.Location = new System.Drawing.Point(0, 31);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
            this.accordionControl1.Size = new System.Drawing.Size(190, 645);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Atributos,
            this.accordionControlElement_Testar,
            this.accordionControlElement5,
            this.accordionControlElement4});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "Gerador";
            // 
            // accordionControlElement_Atributos
            // 
            this.accordionControlElement_Atributos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Atributos.ImageOptions.SvgImage")));
            this.accordionControlElement_Atributos.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Atributos.Name = "accordionControlElement_Atributos";
            this.accordionControlElement_Atributos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Atributos.Text = "Atributos e Valores";
            // 
            // accordionControlElement_Testar
            // 
            this.accordionControlElement_Testar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Testar.ImageOptions.SvgImage")));
            this.accordionControlElement_Testar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Testar.Name = "accordionControlElement_Testar";
            this.accordionControlElement_Testar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Testar.Text = "Testar Gerador";
            // 
            // accordionControlElement5
            // 
            this.accordionControlElement5.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_PokaYoke_Borracha,
            this.accordionControlElement_MP_Borracha});
            this.accordionControlElement5.Expanded = true;
            this.accordionControlElement5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement5.ImageOptions.SvgImage")));
            this.accordionControlElement5.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement5.Name = "accordionControlElement5";
            this.accordionControlElement5.Text = "Borracha";
            // 
            // accordionControlElement_PokaYoke_Borracha
            // 
            this.accordionControlElement_PokaYoke_Borracha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_PokaYoke_Borracha.ImageOptions.SvgImage")));
            this.accordionControlElement_PokaYoke_Borracha.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_PokaYoke_Borracha.Name = "accordionControlElement_PokaYoke_Borracha";
            this.accordionControlElement_PokaYoke_Borracha.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_PokaYoke_Borracha.Text = "Poka-Yoke";
            // 
            // accordionControlElement_MP_Borracha
            // 
            this.accordionControlElement_MP_Borracha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_MP_Borracha.ImageOptions.SvgImage")));
            this.accordionControlElement_MP_Borracha.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_MP_Borracha.Name = "accordionControlElement_MP_Borracha";
            this.accordionControlElement_MP_Borracha.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_MP_Borracha.Text = "Estruturas";
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_PokaYoke_PU,
            this.accordionControlElement_MP_PU});
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement4.ImageOptions.SvgImage")));
            this.accordionControlElement4.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement4.Name = "accordionControlElement4";
            this.accordionControlElement4.Text = "PU";
            // 
            // accordionControlElement_PokaYoke_PU
            // 
            this.accordionControlElement_PokaYoke_PU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_PokaYoke_PU.ImageOptions.SvgImage")));
            this.accordionControlElement_PokaYoke_PU.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_PokaYoke_PU.Name = "accordionControlElement_PokaYoke_PU";
            this.accordionControlElement_PokaYoke_PU.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_PokaYoke_PU.Text = "Poka-Yoke";
            // 
            // accordionControlElement_MP_PU
            // 
            this.accordionControlElement_MP_PU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_MP_PU.ImageOptions.SvgImage")));
            this.accordionControlElement_MP_PU.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_MP_PU.Name = "accordionControlElement_MP_PU";
            this.accordionControlElement_MP_PU.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_MP_PU.Text = "Estruturas";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Sync,
            this.accordionControlElement_Log});
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "Drummer";
            // 
            // accordionControlElement_Sync
            // 
            this.accordionControlElement_Sync.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Sync.ImageOptions.SvgImage")));
            this.accordionControlElement_Sync.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Sync.Name = "accordionControlElement_Sync";
            this.accordionControlElement_Sync.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Sync.Text = "Alreraismo";
            // 
            // accordionControlElement_Log
            // 
            this.accordionControlElement_Log.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Log.ImageOptions.SvgImage")));
            this.accordionControlElement_Log.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Log.Name = "accordionControlElement_Log";
            this.accordionControlElement_Log.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Log.Text = "LOG de Alreraismo";
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Cadastro_Produto,
            this.accordionControlElement_Cadastro_Ferramentas,
            this.accordionControlElement_Cadastro_Perfis,
            this.accordionControlElement_Importar_Estruturas});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Diversos";
            // 
            // accordionControlElement_Cadastro_Produto
            // 
            this.accordionControlElement_Cadastro_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Cadastro_Produto.ImageOptions.SvgImage")));
            this.accordionControlElement_Cadastro_Produto.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Cadastro_Produto.Name = "accordionControlElement_Cadastro_Produto";
            this.accordionControlElement_Cadastro_Produto.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Produto.Text = "Listagem de Produtos";
            // 
            // accordionControlElement_Cadastro_Ferramentas
            // 
            this.accordionControlElement_Cadastro_Ferramentas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Cadastro_Ferramentas.ImageOptions.SvgImage")));
            this.accordionControlElement_Cadastro_Ferramentas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Cadastro_Ferramentas.Name = "accordionControlElement_Cadastro_Ferramentas";
            this.accordionControlElement_Cadastro_Ferramentas.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Ferramentas.Text = "Listagem de Ferramentas";
            // 
            // accordionControlElement_Importar_Estruturas
            // 
            this.accordionControlElement_Importar_Estruturas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Importar_Estruturas.ImageOptions.SvgImage")));
            this.accordionControlElement_Importar_Estruturas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Importar_Estruturas.Name = "accordionControlElement_Importar_Estruturas";
            this.accordionControlElement_Importar_Estruturas.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Importar_Estruturas.Text = "Importar Estruturas";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(829, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // accordionControlElement_Cadastro_Perfis
            // 
            this.accordionControlElement_Cadastro_Perfis.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Cadastro_Perfis.ImageOptions.SvgImage")));
            this.accordionControlElement_Cadastro_Perfis.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Cadastro_Perfis.Name = "accordionControlElement_Cadastro_Perfis";
            this.accordionControlElement_Cadastro_Perfis.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Perfis.Text = "Listagem de Perfis";
            // 
            // frmConfigurador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 676);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmConfigurador";
            this.NavigationControl = this.accordionControl1;
            this.Text = "Configurador Alrera";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
