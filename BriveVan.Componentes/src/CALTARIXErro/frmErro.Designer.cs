namespace BriveVan.Componentes.CALTARIXErro {
	partial class frmErro {
		private System.ComponentModel.IContainer components = null;


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErro));
			this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.xtraUserControl_Parent = new DevExpress.XtraEditors.XtraUserControl();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl_Produto
			// 
			resources.ApplyResources(this.ribbonControl_Produto, "ribbonControl_Produto");
			this.ribbonControl_Produto.AllowMinimizeRibbon = false;
			this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			// 
			// 
			// 
			this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.ImageIndex")));
			this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
			this.ribbonControl_Produto.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Produto.ExpandCollapseItem.ImageOptions.SvgImage")));
			this.ribbonControl_Produto.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Produto.ExpandCollapseItem.SearchTags");
			this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem});
			this.ribbonControl_Produto.MaxItemId = 2;
			this.ribbonControl_Produto.Name = "ribbonControl_Produto";
			this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
			this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Produto.ShowQatLocationSelector = false;
			this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
			// 
			// xtraUserControl_Parent
			// 
			resources.ApplyResources(this.xtraUserControl_Parent, "xtraUserControl_Parent");
			this.xtraUserControl_Parent.Name = "xtraUserControl_Parent";
			// 
			// frmErro
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraUserControl_Parent);
			this.Controls.Add(this.ribbonControl_Produto);
			this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmErro.IconOptions.SvgImage")));
			this.Name = "frmErro";
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Parent;

		#endregion
	}
}
