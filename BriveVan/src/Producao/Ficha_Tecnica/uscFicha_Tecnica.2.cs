/*
 * Shows a product's technical sheet: a product filter and a details button sit above four tabs
 * (Estrutura, Rota, Resumo, OndeUsado), and each tab holds one child control. Carregar must run
 * once to dock those children into their tab hosts; until then the tab hosts stay empty. When the
 * filter loads a product, the product is passed to every child and each child reloads. Unloading
 * clears and disables them. Changing tabs rebuilds the first page of the parent form's ribbon from
 * the child on the selected tab.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public class uscFicha_Tecnica : UserControl
    {
        /// <summary>
        /// Guards Carregar so the child controls are docked into their hosts only once; setting it
        /// back to false makes the next Carregar run Inicializar_Componentes again.
        /// </summary>
        public bool Carregado { get; set; } = false;

        /// <summary>
        /// The four child controls are created with this control but are only placed on screen by
        /// Inicializar_Componentes.
        /// </summary>
        uscFicha_Tecnica_Estrutura myUscFicha_Tecnica_Estrutura = new uscFicha_Tecnica_Estrutura();
        uscFicha_Tecnica_Rota myUscFicha_Tecnica_Rota = new uscFicha_Tecnica_Rota();
        uscFicha_Tecnica_Resumo myUscFicha_Tecnica_Resumo = new uscFicha_Tecnica_Resumo();
        BriveVan.Cadastros.Produto.uscCad_Produto_Ficha_Tecnica_Onde_Usado myUscOndeUsado = new Cadastros.Produto.uscCad_Produto_Ficha_Tecnica_Onde_Usado();

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Estrutura;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Tab;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Estrutura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Rota;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Rotas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Resumo;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OndeUsado;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_OndeUsado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        public uscFicha_Tecnica()
        {
            InitializeComponent();

            // Each tab change rebuilds the ribbon, so the ribbon commands always belong to the tab
            // that is showing.
            tabbedControlGroup_Tab.SelectedPageChanged += (s, e) => Criar_Ribbon();

            // On unload every child is cleared and disabled, together with the details button, so
            // no tab keeps the previous product's data.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                myUscFicha_Tecnica_Estrutura.Limpar();
                myUscFicha_Tecnica_Estrutura.Enabled = false;
                myUscFicha_Tecnica_Rota.Limpar();
                myUscFicha_Tecnica_Rota.Enabled = false;
                myUscFicha_Tecnica_Resumo.Limpar();
                myUscFicha_Tecnica_Resumo.Enabled = false;
                myUscOndeUsado.Limpar();
                myUscOndeUsado.Enabled = false;
                simpleButton_Detalhes.Enabled = false;
            };
            // For each child, Produto is set before Carregar is called, so the child loads the
            // product the filter has just loaded.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                myUscFicha_Tecnica_Estrutura.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Estrutura.Enabled = true;
                myUscFicha_Tecnica_Estrutura.Carregar();
                myUscFicha_Tecnica_Rota.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Rota.Enabled = true;
                myUscFicha_Tecnica_Rota.Carregar();
                myUscFicha_Tecnica_Resumo.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Resumo.Enabled = true;
                myUscFicha_Tecnica_Resumo.Carregar();
                myUscOndeUsado.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscOndeUsado.Enabled = true;
                myUscOndeUsado.Carregar();
                simpleButton_Detalhes.Enabled = true;
            };

            simpleButton_Detalhes.Click += (s, e) =>
            {
                // The details button is enabled only by the load handler above, after
                // CALTARIX_Produto has been set.
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);
            };
        }

        /// <summary>
        /// Docks each child to fill its tab host and starts it disabled, because it is only enabled
        /// once a product is loaded.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            myUscFicha_Tecnica_Estrutura.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Estrutura.Enabled = false;
            myUscFicha_Tecnica_Rota.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Rota.Enabled = false;
            myUscFicha_Tecnica_Resumo.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Resumo.Enabled = false;
            myUscOndeUsado.Dock = DockStyle.Fill;
            myUscOndeUsado.Enabled = false;

            // Clearing each host first means a second run replaces the child instead of adding a
            // duplicate.
            xtraUserControl_Estrutura.Controls.Clear();
            xtraUserControl_Estrutura.Controls.Add(myUscFicha_Tecnica_Estrutura);

            xtraUserControl_Rotas.Controls.Clear();
            xtraUserControl_Rotas.Controls.Add(myUscFicha_Tecnica_Rota);

            xtraUserControl_Resumo.Controls.Clear();
            xtraUserControl_Resumo.Controls.Add(myUscFicha_Tecnica_Resumo);

            xtraUserControl_OndeUsado.Controls.Clear();
            xtraUserControl_OndeUsado.Controls.Add(myUscOndeUsado);

            // Only the Estrutura tab gets its caption icon here; the other three tabs get SVG
            // icons in InitializeComponent.
            layoutControlGroup_Estrutura.CaptionImageOptions.Image = CALTARIX.Resources.Icones_16.Estrutura_1;
            layoutControlGroup_Estrutura.CaptionImageOptions.Visible = true;
        }

        public void Carregar()
        {
            // The first call docks the children. Later calls do nothing until Carregado is reset.
            if(this.Carregado == false)
            {
                this.Inicializar_Componentes();
            }
            this.Carregado = true;
        }

        /// <summary>
        /// This method fills no tab itself. Tabs are filled only by the CALTARIX_Carregou handler
        /// wired in the constructor.
        /// </summary>
        public void Carregar_Ficha_Tecnica(BriveVan.Objetos.clsProduto produto)
        {
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = produto;
        }

        /// <summary>
        /// Needs the control to be on a form, since ParentForm is read without a check.
        /// </summary>
        public void Criar_Ribbon()
        {
            DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
            DevExpress.XtraBars.Ribbon.RibbonPage myRibbonPage = null;
            // Only the form's direct controls are searched, and the first RibbonControl found is
            // used. Its first page is cleared before the selected child adds its own items.
            foreach (Control c in this.ParentForm.Controls)
            {
                if (c is DevExpress.XtraBars.Ribbon.RibbonControl)
                {
                    myRibbonControl = ((DevExpress.XtraBars.Ribbon.RibbonControl)c);
                    myRibbonPage = ((DevExpress.XtraBars.Ribbon.RibbonControl)c).Pages[0];
                    Util.Guidelines.Tela_Manutencao.Limpar_Ribbon(myRibbonPage);
                    break;
                }
            }

            // The choice is made by comparing the selected page with the four tab groups. If no
            // RibbonControl was found, myRibbonPage is still null when it is passed to the child.
            if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Estrutura)
            {
                myUscFicha_Tecnica_Estrutura.Criar_Ribbon(myRibbonPage);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Rota)
            {
                myUscFicha_Tecnica_Rota.Criar_Ribbon(myRibbonPage);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Resumo)
            {
                myUscFicha_Tecnica_Resumo.Criar_Ribbon(myRibbonPage);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_OndeUsado)
            {
                myUscOndeUsado.Criar_Ribbon(myRibbonPage);
            }

            // The merge update runs only when a ribbon was found on the form.
            if (myRibbonControl != null) Util.FormularioMDI.Atualizar_Merge(myRibbonControl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Root stacks a header group 53 units high (the filter at 998 wide plus the details button
        /// at a fixed 102, filling the 1100 row) over the tab group. The tab group starts with the
        /// Estrutura page selected, so the first Criar_Ribbon call follows that tab's child unless
        /// the selection has changed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica));
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            xtraUserControl_OndeUsado = new DevExpress.XtraEditors.XtraUserControl();
            xtraUserControl_Resumo = new DevExpress.XtraEditors.XtraUserControl();
            xtraUserControl_Rotas = new DevExpress.XtraEditors.XtraUserControl();
            simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            caltarixFiltro_Produto_Persistencia_Single = new Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            xtraUserControl_Estrutura = new DevExpress.XtraEditors.XtraUserControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            tabbedControlGroup_Tab = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup_Estrutura = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Rota = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Resumo = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_OndeUsado = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Tab).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Estrutura).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Rota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Resumo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_OndeUsado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(xtraUserControl_OndeUsado);
            layoutControl_Principal.Controls.Add(xtraUserControl_Resumo);
            layoutControl_Principal.Controls.Add(xtraUserControl_Rotas);
            layoutControl_Principal.Controls.Add(simpleButton_Detalhes);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Produto_Persistencia_Single);
            layoutControl_Principal.Controls.Add(xtraUserControl_Estrutura);
            resources.ApplyResources(layoutControl_Principal, "layoutControl_Principal");
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(415, 399, 783, 400);
            layoutControl_Principal.Root = Root;
            // 
            // xtraUserControl_OndeUsado
            // 
            resources.ApplyResources(xtraUserControl_OndeUsado, "xtraUserControl_OndeUsado");
            xtraUserControl_OndeUsado.Name = "xtraUserControl_OndeUsado";
            // 
            // xtraUserControl_Resumo
            // 
            resources.ApplyResources(xtraUserControl_Resumo, "xtraUserControl_Resumo");
            xtraUserControl_Resumo.Name = "xtraUserControl_Resumo";
            // 
            // xtraUserControl_Rotas
            // 
            resources.ApplyResources(xtraUserControl_Rotas, "xtraUserControl_Rotas");
            xtraUserControl_Rotas.Name = "xtraUserControl_Rotas";
            // 
            // simpleButton_Detalhes
            // 
            resources.ApplyResources(simpleButton_Detalhes, "simpleButton_Detalhes");
            simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage");
            simpleButton_Detalhes.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            simpleButton_Detalhes.StyleController = layoutControl_Principal;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            resources.ApplyResources(caltarixFiltro_Produto_Persistencia_Single, "caltarixFiltro_Produto_Persistencia_Single");
            caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            // 
            // xtraUserControl_Estrutura
            // 
            resources.ApplyResources(xtraUserControl_Estrutura, "xtraUserControl_Estrutura");
            xtraUserControl_Estrutura.Name = "xtraUserControl_Estrutura";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, tabbedControlGroup_Tab });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1106, 618);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AppearanceGroup.Font = (Font)resources.GetObject("layoutControlGroup1.AppearanceGroup.Font");
            layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(1106, 53);
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixFiltro_Produto_Persistencia_Single;
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.MaxSize = new Size(0, 26);
            layoutControlItem3.MinSize = new Size(104, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(998, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButton_Detalhes;
            layoutControlItem1.Location = new Point(998, 0);
            layoutControlItem1.MaxSize = new Size(102, 26);
            layoutControlItem1.MinSize = new Size(102, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(102, 26);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // tabbedControlGroup_Tab
            // 
            tabbedControlGroup_Tab.Location = new Point(0, 53);
            tabbedControlGroup_Tab.Name = "tabbedControlGroup_Tab";
            tabbedControlGroup_Tab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup_Tab.SelectedTabPage = layoutControlGroup_Estrutura;
            tabbedControlGroup_Tab.Size = new Size(1106, 565);
            tabbedControlGroup_Tab.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Estrutura, layoutControlGroup_Rota, layoutControlGroup_Resumo, layoutControlGroup_OndeUsado });
            // 
            // layoutControlGroup_Estrutura
            // 
            layoutControlGroup_Estrutura.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup_Estrutura.Location = new Point(0, 0);
            layoutControlGroup_Estrutura.Name = "layoutControlGroup_Estrutura";
            layoutControlGroup_Estrutura.Size = new Size(1100, 533);
            resources.ApplyResources(layoutControlGroup_Estrutura, "layoutControlGroup_Estrutura");
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Estrutura;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(1100, 533);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Rota
            // 
            layoutControlGroup_Rota.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Rota.CaptionImageOptions.SvgImage");
            layoutControlGroup_Rota.CaptionImageOptions.SvgImageSize = new Size(16, 16);
            layoutControlGroup_Rota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup_Rota.Location = new Point(0, 0);
            layoutControlGroup_Rota.Name = "layoutControlGroup_Rota";
            layoutControlGroup_Rota.Size = new Size(1100, 533);
            resources.ApplyResources(layoutControlGroup_Rota, "layoutControlGroup_Rota");
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = xtraUserControl_Rotas;
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(1100, 533);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Resumo
            // 
            layoutControlGroup_Resumo.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Resumo.CaptionImageOptions.SvgImage");
            layoutControlGroup_Resumo.CaptionImageOptions.SvgImageSize = new Size(16, 16);
            layoutControlGroup_Resumo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5 });
            layoutControlGroup_Resumo.Location = new Point(0, 0);
            layoutControlGroup_Resumo.Name = "layoutControlGroup_Resumo";
            layoutControlGroup_Resumo.Size = new Size(1100, 533);
            resources.ApplyResources(layoutControlGroup_Resumo, "layoutControlGroup_Resumo");
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = xtraUserControl_Resumo;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(1100, 533);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_OndeUsado
            // 
            layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImage");
            layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImageSize = new Size(16, 16);
            resources.ApplyResources(layoutControlGroup_OndeUsado, "layoutControlGroup_OndeUsado");
            layoutControlGroup_OndeUsado.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6 });
            layoutControlGroup_OndeUsado.Location = new Point(0, 0);
            layoutControlGroup_OndeUsado.Name = "layoutControlGroup_OndeUsado";
            layoutControlGroup_OndeUsado.Size = new Size(1100, 533);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = xtraUserControl_OndeUsado;
            layoutControlItem6.Location = new Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(1100, 533);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // uscFicha_Tecnica
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscFicha_Tecnica";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Tab).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Estrutura).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Rota).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Resumo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_OndeUsado).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);
        }
    }
}
