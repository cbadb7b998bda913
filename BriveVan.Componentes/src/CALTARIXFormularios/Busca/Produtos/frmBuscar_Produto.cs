/*
 * Runs a product-search dialog on a DevExpress tabbed layout whose first tab hosts the search user
 * control, which drives the rest of the form. The control's cancel and select events set the
 * form's DialogResult, and its selected product is handed to the Carregar of whichever detail tab
 * becomes active. A detail tab cannot stay open while no product is selected, because the tab
 * handler sends the user back to the search tab. An optional extra tab comes from a static factory
 * that must be assigned before the form is constructed.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    public class frmBuscar_Produto : XtraForm
    {       
        // ---------------------------------------------------------
        /// <summary>
        /// Contrato de abas customizadas do diálogo de busca de produto.
        /// </summary>
        public interface IAba_Especifica
        {
            string CALTARIX_Titulo { get; }
            /// <summary>
            /// Called each time the extra tab is selected, with the search control's current
            /// selection; no other call is made on it here.
            /// </summary>
            void CALTARIX_Carregar(clsProduto objProduto);
        }
        /// <summary>
        /// Forwards to the search control, so the list lives there and is read from it rather than
        /// copied into the form.
        /// </summary>
        public List<clsProduto> CALTARIX_Produtos_Localizados => myUscBuscar_Produto_Buscar.CALTARIX_Produtos_Localizados;
        /// <summary>
        /// Getter and setter only forward to the search control, so they work once the constructor
        /// has created it.
        /// </summary>
        public string CALTARIX_Complemento_WHERE
        {
            get => myUscBuscar_Produto_Buscar.CALTARIX_Complemento_WHERE;
            set => myUscBuscar_Produto_Buscar.CALTARIX_Complemento_WHERE = value;
        }
        public string CALTARIX_Filial_Interceptacao
        {
            get => myUscBuscar_Produto_Buscar.CALTARIX_Filial_Interceptacao;
            set => myUscBuscar_Produto_Buscar.CALTARIX_Filial_Interceptacao = value;
        }
        /// <summary>
        /// Static, so one factory is shared by every instance. It is read once per form in
        /// Inicializar_Componentes, so assigning it later leaves already built forms unchanged, and
        /// a null factory keeps the extra tab hidden.
        /// </summary>
        public static Func<IAba_Especifica> CALTARIX_Criar_Aba_Especifica { get; set; }

        private uscBuscar_Produto_Buscar myUscBuscar_Produto_Buscar;
        /// <summary>
        /// Holds the factory result only when it is also a Control; otherwise it is reset to null,
        /// which the tab handler checks before calling it.
        /// </summary>
        private IAba_Especifica myAba_Especifica;
        /// <summary>
        /// These detail controls are created by field initializers, which run before the
        /// constructor body, so Inicializar_Componentes can dock and add them.
        /// </summary>
        private uscBuscar_Produto_Ficha_Tecnica myBuscar_Produto_Ficha_Tecnica = new uscBuscar_Produto_Ficha_Tecnica();
        private uscBuscar_Produto_Desc_Tecn myBuscar_Produto_Desc_Tecn = new uscBuscar_Produto_Desc_Tecn();
        private uscBuscar_Produto_Encomenda myBuscar_Produto_Encomenda = new uscBuscar_Produto_Encomenda();
        public frmBuscar_Produto(Boolean Habilitar_Multi_Selecao)
        {
            // Must run first, because it creates the panels and tab groups that
            // Inicializar_Componentes fills.
            InitializeComponent();
            Inicializar_Componentes(Habilitar_Multi_Selecao);           
            // -------------------------------------------------------------------
            this.Activated += (s,ee) => myUscBuscar_Produto_Buscar.CALTARIX_Focus();
            // Subscribed only after setup, so the designer's initial SelectedTabPage assignment
            // does not run the handler.
            tabbedControlGroup.SelectedPageChanged += TabbedControlGroup_SelectedPageChanged;
            // -------------------------------------------------------------------
        }

        //---------------------------------------------------
        private void TabbedControlGroup_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            // With no product selected, any page other than Buscar is replaced by Buscar. The
            // checks below read SelectedTabPage rather than e.Page, so after this redirect none of
            // the Carregar calls runs with a null product.
            if (myUscBuscar_Produto_Buscar.CALTARIX_Produto_Selecionado == null && e.Page != layoutControlGroup_Buscar)
            {
                tabbedControlGroup.SelectedTabPage = layoutControlGroup_Buscar;
            }
            // Every selection reloads the tab from the current selection; nothing is cached, so a
            // new search followed by a return to this tab shows the new product.
            if (tabbedControlGroup.SelectedTabPage == layoutControlGroup_Ficha_Tecnica)
            {
                myBuscar_Produto_Ficha_Tecnica.Carregar(myUscBuscar_Produto_Buscar.CALTARIX_Produto_Selecionado);
            }
            else if (tabbedControlGroup.SelectedTabPage == layoutControlGroup_Desc_Tecn)
            {
                myBuscar_Produto_Desc_Tecn.Carregar(myUscBuscar_Produto_Buscar.CALTARIX_Produto_Selecionado);
            }

            else if (tabbedControlGroup.SelectedTabPage == layoutControlGroup_Encomendas)
            {
                myBuscar_Produto_Encomenda.Carregar(myUscBuscar_Produto_Buscar.CALTARIX_Produto_Selecionado);
            }
            else if (tabbedControlGroup.SelectedTabPage == layoutControlGroup_Especifico && myAba_Especifica != null)
            {
                myAba_Especifica.CALTARIX_Carregar(myUscBuscar_Produto_Buscar.CALTARIX_Produto_Selecionado);
            }
        }

        // ---------------------------------------------------------
        private void Inicializar_Componentes(Boolean Habilitar_Multi_Selecao)
        {
            //---------------------------------------------------
            // BUSCAR
            //---------------------------------------------------
            myUscBuscar_Produto_Buscar = new uscBuscar_Produto_Buscar(Habilitar_Multi_Selecao);
            // Setting DialogResult on a form shown with ShowDialog closes it, so these two events
            // are the dialog's exits.
            myUscBuscar_Produto_Buscar.CALTARIX_Desistiu += (s, e) => DialogResult = DialogResult.Cancel;
            myUscBuscar_Produto_Buscar.CALTARIX_Selecionou += (s, e) => DialogResult = DialogResult.OK;
            myUscBuscar_Produto_Buscar.Dock = DockStyle.Fill;
            panelControl_Buscar.Controls.Add(myUscBuscar_Produto_Buscar);
            //
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Selecionar, myUscBuscar_Produto_Buscar.CALTARIX_Selecionar, false);
            //---------------------------------------------------
            // FICHA TECNICA
            //---------------------------------------------------
            myBuscar_Produto_Ficha_Tecnica.Dock = DockStyle.Fill;
            panelControl_Ficha_Tecnica.Controls.Add(myBuscar_Produto_Ficha_Tecnica);
            //---------------------------------------------------
            // DESC TECN
            //---------------------------------------------------
            myBuscar_Produto_Desc_Tecn.Dock = DockStyle.Fill;
            panelControl_Desc_Tecn.Controls.Add(myBuscar_Produto_Desc_Tecn);
            //---------------------------------------------------
            // ENCOMENDA
            //---------------------------------------------------
            myBuscar_Produto_Encomenda.Dock = DockStyle.Fill;
            panelControl_Encomendas.Controls.Add(myBuscar_Produto_Encomenda);
            //---------------------------------------------------
            // ESPECIFICO
            //---------------------------------------------------
            myAba_Especifica = CALTARIX_Criar_Aba_Especifica?.Invoke();
            // Only a Control can be docked into the panel, so any other implementation is dropped
            // by the else branch below.
            if (myAba_Especifica is Control c_Aba_Especifica)
            {
                c_Aba_Especifica.Dock = DockStyle.Fill;
                panelControl_Especifico.Controls.Add(c_Aba_Especifica);
                layoutControlGroup_Especifico.Text = myAba_Especifica.CALTARIX_Titulo;
                // The designer sets this page to Never, so this is the only place it becomes
                // visible, titled by the implementation.
                layoutControlGroup_Especifico.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else myAba_Especifica = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five tab pages, each holding one panel that fills the page; Buscar starts
        /// selected and Especifico starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBuscar_Produto));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_Desc_Tecn = new DevExpress.XtraEditors.PanelControl();
            panelControl_Ficha_Tecnica = new DevExpress.XtraEditors.PanelControl();
            panelControl_Buscar = new DevExpress.XtraEditors.PanelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup_Buscar = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Desc_Tecn = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Encomendas = new DevExpress.XtraLayout.LayoutControlGroup();
            panelControl_Encomendas = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Especifico = new DevExpress.XtraLayout.LayoutControlGroup();
            panelControl_Especifico = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem_Especifico = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)panelControl_Desc_Tecn).BeginInit();
            ((ISupportInitialize)panelControl_Ficha_Tecnica).BeginInit();
            ((ISupportInitialize)panelControl_Buscar).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)tabbedControlGroup).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Buscar).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Ficha_Tecnica).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Desc_Tecn).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Encomendas).BeginInit();
            ((ISupportInitialize)panelControl_Encomendas).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Especifico).BeginInit();
            ((ISupportInitialize)panelControl_Especifico).BeginInit();
            ((ISupportInitialize)layoutControlItem_Especifico).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            //
            layoutControl1.Controls.Add(panelControl_Especifico);
            layoutControl1.Controls.Add(panelControl_Encomendas);
            layoutControl1.Controls.Add(panelControl_Desc_Tecn);
            layoutControl1.Controls.Add(panelControl_Ficha_Tecnica);
            layoutControl1.Controls.Add(panelControl_Buscar);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(144, 374, 650, 400);
            layoutControl1.Root = Root;
            // 
            // panelControl_Desc_Tecn
            // 
            resources.ApplyResources(panelControl_Desc_Tecn, "panelControl_Desc_Tecn");
            panelControl_Desc_Tecn.Name = "panelControl_Desc_Tecn";
            // 
            // panelControl_Ficha_Tecnica
            // 
            resources.ApplyResources(panelControl_Ficha_Tecnica, "panelControl_Ficha_Tecnica");
            panelControl_Ficha_Tecnica.Name = "panelControl_Ficha_Tecnica";
            // 
            // panelControl_Buscar
            // 
            resources.ApplyResources(panelControl_Buscar, "panelControl_Buscar");
            panelControl_Buscar.Name = "panelControl_Buscar";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(988, 576);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup
            // 
            tabbedControlGroup.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup.Name = "tabbedControlGroup";
            tabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup.SelectedTabPage = layoutControlGroup_Buscar;
            tabbedControlGroup.Size = new System.Drawing.Size(988, 576);
            tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Buscar, layoutControlGroup_Ficha_Tecnica, layoutControlGroup_Desc_Tecn, layoutControlGroup_Encomendas, layoutControlGroup_Especifico });
            // 
            // layoutControlGroup_Buscar
            // 
            layoutControlGroup_Buscar.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Buscar.CaptionImageOptions.SvgImage");
            layoutControlGroup_Buscar.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            layoutControlGroup_Buscar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup_Buscar.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Buscar.Name = "layoutControlGroup_Buscar";
            layoutControlGroup_Buscar.Size = new System.Drawing.Size(982, 542);
            resources.ApplyResources(layoutControlGroup_Buscar, "layoutControlGroup_Buscar");
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = panelControl_Buscar;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(982, 542);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Ficha_Tecnica
            // 
            layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage");
            layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            layoutControlGroup_Ficha_Tecnica.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup_Ficha_Tecnica.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Ficha_Tecnica.Name = "layoutControlGroup_Ficha_Tecnica";
            layoutControlGroup_Ficha_Tecnica.Size = new System.Drawing.Size(982, 542);
            resources.ApplyResources(layoutControlGroup_Ficha_Tecnica, "layoutControlGroup_Ficha_Tecnica");
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = panelControl_Ficha_Tecnica;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(982, 542);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Desc_Tecn
            // 
            layoutControlGroup_Desc_Tecn.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Desc_Tecn.CaptionImageOptions.SvgImage");
            layoutControlGroup_Desc_Tecn.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            layoutControlGroup_Desc_Tecn.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3 });
            layoutControlGroup_Desc_Tecn.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Desc_Tecn.Name = "layoutControlGroup_Desc_Tecn";
            layoutControlGroup_Desc_Tecn.Size = new System.Drawing.Size(982, 542);
            resources.ApplyResources(layoutControlGroup_Desc_Tecn, "layoutControlGroup_Desc_Tecn");
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = panelControl_Desc_Tecn;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(982, 542);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_Encomendas
            // 
            layoutControlGroup_Encomendas.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
            layoutControlGroup_Encomendas.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            layoutControlGroup_Encomendas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup_Encomendas.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Encomendas.Name = "layoutControlGroup_Encomendas";
            layoutControlGroup_Encomendas.Size = new System.Drawing.Size(982, 542);
            resources.ApplyResources(layoutControlGroup_Encomendas, "layoutControlGroup_Encomendas");
            // 
            // panelControl_Encomendas
            // 
            resources.ApplyResources(panelControl_Encomendas, "panelControl_Encomendas");
            panelControl_Encomendas.Name = "panelControl_Encomendas";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = panelControl_Encomendas;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(982, 542);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Especifico
            // 
            layoutControlGroup_Especifico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Especifico });
            layoutControlGroup_Especifico.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Especifico.Name = "layoutControlGroup_Especifico";
            layoutControlGroup_Especifico.Size = new System.Drawing.Size(982, 542);
            layoutControlGroup_Especifico.Text = "Específico";
            layoutControlGroup_Especifico.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // panelControl_Especifico
            // 
            panelControl_Especifico.Location = new System.Drawing.Point(3, 33);
            panelControl_Especifico.Name = "panelControl_Especifico";
            panelControl_Especifico.Size = new System.Drawing.Size(982, 542);
            panelControl_Especifico.TabIndex = 8;
            // 
            // layoutControlItem_Especifico
            // 
            layoutControlItem_Especifico.Control = panelControl_Especifico;
            layoutControlItem_Especifico.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Especifico.Name = "layoutControlItem_Especifico";
            layoutControlItem_Especifico.Size = new System.Drawing.Size(982, 542);
            layoutControlItem_Especifico.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Especifico.TextVisible = false;
            // 
            // frmBuscar_Produto
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmBuscar_Produto";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Desc_Tecn).EndInit();
            ((ISupportInitialize)panelControl_Ficha_Tecnica).EndInit();
            ((ISupportInitialize)panelControl_Buscar).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)tabbedControlGroup).EndInit();
            ((ISupportInitialize)layoutControlGroup_Buscar).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroup_Ficha_Tecnica).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlGroup_Desc_Tecn).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlGroup_Encomendas).EndInit();
            ((ISupportInitialize)panelControl_Encomendas).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlGroup_Especifico).EndInit();
            ((ISupportInitialize)panelControl_Especifico).EndInit();
            ((ISupportInitialize)layoutControlItem_Especifico).EndInit();
            ResumeLayout(false);
        }
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl_Buscar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Its SelectedTabPage is what the tab handler compares against each layoutControlGroup to
        /// pick which control to load.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Buscar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Ficha_Tecnica;
        private DevExpress.XtraEditors.PanelControl panelControl_Ficha_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Desc_Tecn;
        private DevExpress.XtraEditors.PanelControl panelControl_Desc_Tecn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Encomendas;
        private DevExpress.XtraEditors.PanelControl panelControl_Encomendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Especifico;
        private DevExpress.XtraEditors.PanelControl panelControl_Especifico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Especifico;
    }

}
