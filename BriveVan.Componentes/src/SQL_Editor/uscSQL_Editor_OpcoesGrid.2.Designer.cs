namespace BriveVan.Componentes.SQL_Editor
{
    [System.ComponentModel.ToolboxItem(false)]
    public class uscSQL_Editor_OpcoesGrid : System.Windows.Forms.UserControl
    {
        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView { get; set; }

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_AutoFiltro;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaVertical;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaHorizontal;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Zebrar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BestFit;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Find;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Agrupamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;

        public uscSQL_Editor_OpcoesGrid()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.Resize += (s, e) =>
            {
                this.Height = this.ribbonControl_Produto.Height;
            };

            this.ribbonControl_Produto.Resize += (s, e) =>
            {
                this.Height = this.ribbonControl_Produto.Height;
            };
        }

        private void Inicializar_Componentes()
        {
            this.Height = this.ribbonControl_Produto.Height;
        }

        public void Carregar()
        {
            this.barCheckItem_Agrupamento.Checked = this.CALTARIX_GridView.OptionsView.ShowGroupPanel;
            this.barCheckItem_Find.Checked = this.CALTARIX_GridView.OptionsFind.AlwaysVisible;
            this.barCheckItem_Zebrar.Checked = this.CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            this.barCheckItem_LinhaHorizontal.Checked = (this.CALTARIX_GridView.OptionsView.ShowHorizontalLines == DevExpress.Utils.DefaultBoolean.True);
            this.barCheckItem_LinhaVertical.Checked = (this.CALTARIX_GridView.OptionsView.ShowVerticalLines == DevExpress.Utils.DefaultBoolean.True);
            this.barCheckItem_AutoFiltro.Checked = this.CALTARIX_GridView.OptionsView.ShowAutoFilterRow;

            this.barCheckItem_AutoFiltro.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsView.ShowAutoFilterRow = this.barCheckItem_AutoFiltro.Checked;
            };

            this.barCheckItem_LinhaVertical.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsView.ShowVerticalLines =
                    this.barCheckItem_LinhaVertical.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            };

            this.barCheckItem_LinhaHorizontal.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsView.ShowHorizontalLines =
                    this.barCheckItem_LinhaHorizontal.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            };

            this.barCheckItem_Zebrar.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow = this.barCheckItem_Zebrar.Checked;
            };

            this.barCheckItem_Find.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsFind.AlwaysVisible = this.barCheckItem_Find.Checked;
            };

            this.barCheckItem_Agrupamento.CheckedChanged += (s, e) =>
            {
                this.CALTARIX_GridView.OptionsView.ShowGroupPanel = this.barCheckItem_Agrupamento.Checked;
            };

            this.barButtonItem_BestFit.ItemClick += (s, e) =>
            {
                this.CALTARIX_GridView.BestFitColumns();
            };

            this.barButtonItem_Imprimir.ItemClick += (s, e) =>
            {
                this.CALTARIX_GridView.ShowRibbonPrintPreview();
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_OpcoesGrid));
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barCheckItem_AutoFiltro = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_LinhaVertical = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_LinhaHorizontal = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Zebrar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_BestFit = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Find = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Agrupamento = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.SearchEditItem,
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.barEditItem_Conexao,
            this.barCheckItem_AutoFiltro,
            this.barCheckItem_LinhaVertical,
            this.barCheckItem_LinhaHorizontal,
            this.barCheckItem_Zebrar,
            this.barButtonItem_BestFit,
            this.barCheckItem_Find,
            this.barCheckItem_Agrupamento,
            this.barButtonItem_Imprimir});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 33;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(885, 31);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            this.barEditItem_Conexao.Caption = "Conexão:";
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.EditWidth = 150;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barCheckItem_AutoFiltro
            // 
            this.barCheckItem_AutoFiltro.Caption = "Auto Filtro";
            this.barCheckItem_AutoFiltro.Id = 24;
            this.barCheckItem_AutoFiltro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_AutoFiltro.ImageOptions.SvgImage")));
            this.barCheckItem_AutoFiltro.Name = "barCheckItem_AutoFiltro";
            // 
            // barCheckItem_LinhaVertical
            // 
            this.barCheckItem_LinhaVertical.BindableChecked = true;
            this.barCheckItem_LinhaVertical.Caption = "Verticais";
            this.barCheckItem_LinhaVertical.Checked = true;
            this.barCheckItem_LinhaVertical.Id = 26;
            this.barCheckItem_LinhaVertical.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_LinhaVertical.ImageOptions.SvgImage")));
            this.barCheckItem_LinhaVertical.Name = "barCheckItem_LinhaVertical";
            // 
            // barCheckItem_LinhaHorizontal
            // 
            this.barCheckItem_LinhaHorizontal.BindableChecked = true;
            this.barCheckItem_LinhaHorizontal.Caption = "Horizontais";
            this.barCheckItem_LinhaHorizontal.Checked = true;
            this.barCheckItem_LinhaHorizontal.Id = 27;
            this.barCheckItem_LinhaHorizontal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_LinhaHorizontal.ImageOptions.SvgImage")));
            this.barCheckItem_LinhaHorizontal.Name = "barCheckItem_LinhaHorizontal";
            // 
            // barCheckItem_Zebrar
            // 
            this.barCheckItem_Zebrar.Caption = "Zebrar";
            this.barCheckItem_Zebrar.Id = 28;
            this.barCheckItem_Zebrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Zebrar.ImageOptions.SvgImage")));
            this.barCheckItem_Zebrar.Name = "barCheckItem_Zebrar";
            // 
            // barButtonItem_BestFit
            // 
            this.barButtonItem_BestFit.Caption = "Melhor Largura";
            this.barButtonItem_BestFit.Id = 29;
            this.barButtonItem_BestFit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_BestFit.ImageOptions.SvgImage")));
            this.barButtonItem_BestFit.Name = "barButtonItem_BestFit";
            // 
            // barCheckItem_Find
            // 
            this.barCheckItem_Find.Caption = "Painel de Busca";
            this.barCheckItem_Find.Id = 30;
            this.barCheckItem_Find.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Find.ImageOptions.SvgImage")));
            this.barCheckItem_Find.Name = "barCheckItem_Find";
            // 
            // barCheckItem_Agrupamento
            // 
            this.barCheckItem_Agrupamento.Caption = "Painel de Grupo";
            this.barCheckItem_Agrupamento.Id = 31;
            this.barCheckItem_Agrupamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Agrupamento.ImageOptions.SvgImage")));
            this.barCheckItem_Agrupamento.Name = "barCheckItem_Agrupamento";
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 32;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_AutoFiltro);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_Find);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_Agrupamento);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_LinhaVertical);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_LinhaHorizontal);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_Zebrar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_BestFit);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup4";
            // 
            // uscSQL_Editor_OpcoesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscSQL_Editor_OpcoesGrid";
            this.Size = new System.Drawing.Size(885, 145);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
