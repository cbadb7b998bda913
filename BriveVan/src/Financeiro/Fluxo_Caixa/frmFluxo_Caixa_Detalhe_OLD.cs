/*
 * Shows one cash-flow record in a full-screen Fluent form. A left hamburger menu switches the
 * right-hand container between a monthly tree view, a daily tree view and a forecast analytic
 * view. The constructor reloads the record by its ID and then enables menu entries according to
 * the record's Modo. Each view is built and loaded the first time its entry is selected, then kept
 * in a field, so later switches only swap controls. The Shown handler selects the monthly entry,
 * so the first view goes through the same path.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Fluxo_Caixa {
    public class frmFluxo_Caixa_Detalhe_OLD : FluentDesignForm {
        /// <summary>
        /// Fresh copy loaded in the constructor; every view receives this instance, not the object
        /// passed in.
        /// </summary>
        private BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;

        /// <summary>
        /// These start null and are created lazily by the selection handler, then reused for the
        /// life of the form.
        /// </summary>
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Mensal;
        private uscFluxo_Caixa_Detalhe_TreeList myVisualizacao_Diario;
        private uscFluxo_Caixa_Detalhe_Previsto_Analitico myVisualizacao_Previsto_Analitico;


        /// <param name="objFluxo_Caixa">Fluxo de caixa a ser detalhado</param>
        public frmFluxo_Caixa_Detalhe_OLD(BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa) {
            // This connection only serves Carregar and is closed right after it, so the views do
            // not share it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myFluxo_Caixa = new BriveVan.Objetos.clsFluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao);

            // Only the ID of the caller's object is used; every other value comes from the load.
            myFluxo_Caixa.ID = objFluxo_Caixa.ID;
            myFluxo_Caixa.Carregar();
            objConexao.Fechar();

            // Must run before the Modo checks below, because the accordion elements only exist
            // after InitializeComponent.
            InitializeComponent();

            // Diario and Mensal enable the same two entries, and Semanal also enables the forecast
            // analytic one. Any other Modo keeps the designer state, where monthly and daily are
            // enabled and forecast analytic is disabled.
            if (myFluxo_Caixa.Modo == BriveVan.Objetos.clsFluxo_Caixa.eModo.Diario) {
                this.accordionControlElement_Visualizacao_Mensal.Enabled = true;
                this.accordionControlElement_Visualizacao_Diaria.Enabled = true;
                this.accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = false;
            }
            else if (myFluxo_Caixa.Modo == BriveVan.Objetos.clsFluxo_Caixa.eModo.Semanal) {
                this.accordionControlElement_Visualizacao_Mensal.Enabled = true;
                this.accordionControlElement_Visualizacao_Diaria.Enabled = true;
                this.accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = true;
            }

            if (myFluxo_Caixa.Modo == BriveVan.Objetos.clsFluxo_Caixa.eModo.Mensal) {
                this.accordionControlElement_Visualizacao_Mensal.Enabled = true;
                this.accordionControlElement_Visualizacao_Diaria.Enabled = true;
                this.accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = false;
            }


            Inicializar_Componentes();

            // No view exists yet at this point; the first one is built when Shown selects the
            // monthly entry.
            accordionControl_Menu.SelectedElementChanged += AccordionControl_Menu_SelectedElementChanged;


            // Selecting the monthly entry raises SelectedElementChanged, which builds and shows
            // the monthly view once the form is on screen.
            this.Shown += (s, e) => {
                accordionControl_Menu.SelectElement(this.accordionControlElement_Visualizacao_Mensal);
            };
        }

        private void Inicializar_Componentes() {
            // Atualiza o Ícone do FORM
            this.CALTARIX_Ajustar_Icone(Resources.Icones_SVG.Dinheiro_1);

            // Abre o FORM como tela inteira:
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // Libera a seleção de itens do AccordionControl
            accordionControl_Menu.AllowItemSelection = true;
        }

        /// <summary>
        /// Processa a mudança de visualização da Tela
        /// </summary>
        private void AccordionControl_Menu_SelectedElementChanged(object sender, SelectedElementChangedEventArgs e) {
            // Each branch compares the selection with one menu entry; a selection that matches
            // none of them leaves the container unchanged.
            if (accordionControl_Menu.SelectedElement == this.accordionControlElement_Visualizacao_Mensal) {
                // On the first visit only, the view is built, wired and loaded between
                // CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar; later visits go
                // straight to the swap.
                if (myVisualizacao_Mensal == null) {
                    this.CALTARIX_Trabalho_Iniciar();


                    myVisualizacao_Mensal = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Mensal);
                    myVisualizacao_Mensal.Dock = System.Windows.Forms.DockStyle.Fill;
                    // Lets the view close the whole form through its CALTARIX_Fechar_Tela event.
                    myVisualizacao_Mensal.CALTARIX_Fechar_Tela += (s, _) => this.Close();

                    myVisualizacao_Mensal.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }


                // Clear only detaches the current view; the instance stays in its field and is
                // added back when its entry is selected again.
                this.fluentDesignFormContainer.Controls.Clear();
                this.fluentDesignFormContainer.Controls.Add(myVisualizacao_Mensal);
            }
            else if (accordionControl_Menu.SelectedElement == this.accordionControlElement_Visualizacao_Diaria) {
                if (myVisualizacao_Diario == null) {
                    this.CALTARIX_Trabalho_Iniciar();


                    myVisualizacao_Diario = new uscFluxo_Caixa_Detalhe_TreeList(myFluxo_Caixa, uscFluxo_Caixa_Detalhe_TreeList.eTipoQuebra.Diario);
                    myVisualizacao_Diario.Dock = System.Windows.Forms.DockStyle.Fill;
                    myVisualizacao_Diario.CALTARIX_Fechar_Tela += (s, _) => this.Close();

                    myVisualizacao_Diario.Carregar();

                    this.CALTARIX_Trabalho_Descansar();
                }


                this.fluentDesignFormContainer.Controls.Clear();
                this.fluentDesignFormContainer.Controls.Add(myVisualizacao_Diario);
            }
            else if (accordionControl_Menu.SelectedElement == accordionControlElement_Visualizacao_Previsto_Analitico) {
                if (myVisualizacao_Previsto_Analitico == null) {
                    this.CALTARIX_Trabalho_Iniciar();


                    // Built from the same record; unlike the two tree views, it gets no
                    // CALTARIX_Fechar_Tela handler.
                    myVisualizacao_Previsto_Analitico = new uscFluxo_Caixa_Detalhe_Previsto_Analitico(myFluxo_Caixa);
                    myVisualizacao_Previsto_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;

                    myVisualizacao_Previsto_Analitico.Carregar();

                    this.CALTARIX_Trabalho_Descansar();

                }

                this.fluentDesignFormContainer.Controls.Clear();
                this.fluentDesignFormContainer.Controls.Add(myVisualizacao_Previsto_Analitico);
            }

            // Called on the container after every selection, including one that matched no entry.
            this.fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }







        #region Dispose / Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Mensal;
        /// <summary>
        /// Hidden and disabled by the designer and never enabled in this form's code, so the
        /// selection handler has no branch for it.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Semanal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Diaria;
        /// <summary>
        /// Disabled by the designer; only a Semanal Modo enables it in the constructor.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Visualizacao_Previsto_Analitico;

        /// <summary>
        /// Docks the menu on the left, fills the rest with the container and puts the title-bar
        /// control on top; the four view entries sit under one expanded group.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFluxo_Caixa_Detalhe_OLD));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Mensal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Semanal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Diaria = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Visualizacao_Previsto_Analitico = new DevExpress.XtraBars.Navigation.AccordionControlElement();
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
            this.accordionControlElement_Visualizacao_Mensal,
            this.accordionControlElement_Visualizacao_Semanal,
            this.accordionControlElement_Visualizacao_Diaria,
            this.accordionControlElement_Visualizacao_Previsto_Analitico});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Visualizações";
            // 
            // accordionControlElement_Visualizacao_Mensal
            // 
            this.accordionControlElement_Visualizacao_Mensal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Mensal.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Mensal.Name = "accordionControlElement_Visualizacao_Mensal";
            this.accordionControlElement_Visualizacao_Mensal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement_Visualizacao_Mensal.Text = "Mensal x Contas";
            // 
            // accordionControlElement_Visualizacao_Semanal
            // 
            this.accordionControlElement_Visualizacao_Semanal.Enabled = false;
            this.accordionControlElement_Visualizacao_Semanal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Semanal.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Semanal.Name = "accordionControlElement_Visualizacao_Semanal";
            this.accordionControlElement_Visualizacao_Semanal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement_Visualizacao_Semanal.Text = "Semanal";
            this.accordionControlElement_Visualizacao_Semanal.Visible = false;
            // 
            // accordionControlElement_Visualizacao_Diaria
            // 
            this.accordionControlElement_Visualizacao_Diaria.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Diaria.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Diaria.Name = "accordionControlElement_Visualizacao_Diaria";
            this.accordionControlElement_Visualizacao_Diaria.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement_Visualizacao_Diaria.Text = "Diário x Contas";
            // 
            // accordionControlElement_Visualizacao_Previsto_Analitico
            // 
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Enabled = false;
            this.accordionControlElement_Visualizacao_Previsto_Analitico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Visualizacao_Analitica.ImageOptions.SvgImage")));
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Name = "accordionControlElement_Visualizacao_Previsto_Analitico";
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this.accordionControlElement_Visualizacao_Previsto_Analitico.Text = "Previsto Analítico";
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
            this.Text = "Análise de Fluxo de Caixa - ID: {0}";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
