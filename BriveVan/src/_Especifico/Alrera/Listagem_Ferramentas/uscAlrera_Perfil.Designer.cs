namespace BriveVan._Especifico.Alrera.Listagem_Ferramentas
{
    partial class uscAlrera_Perfil
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAlrera_Perfil));
            this.ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Novo_Perfil = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Perfis = new DevExpress.XtraGrid.GridControl();
            this.gridView_Perfis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonItem_Excluir_Perfil = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfis)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Cliente
            // 
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem,
            this.ribbonControl_Cliente.SearchEditItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Novo_Perfil,
            this.barButtonItem_Excluir_Perfil});
            this.ribbonControl_Cliente.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Cliente.MaxItemId = 5;
            this.ribbonControl_Cliente.Name = "ribbonControl_Cliente";
            this.ribbonControl_Cliente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Cliente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Cliente.ShowQatLocationSelector = false;
            this.ribbonControl_Cliente.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Cliente.Size = new System.Drawing.Size(833, 109);
            this.ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Novo_Perfil
            // 
            this.barButtonItem_Novo_Perfil.Caption = "Novo Perfil";
            this.barButtonItem_Novo_Perfil.Id = 3;
            this.barButtonItem_Novo_Perfil.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo_Perfil.ImageOptions.SvgImage")));
            this.barButtonItem_Novo_Perfil.Name = "barButtonItem_Novo_Perfil";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo_Perfil);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir_Perfil);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Perfis
            // 
            this.gridControl_Perfis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Perfis.Location = new System.Drawing.Point(0, 109);
            this.gridControl_Perfis.MainView = this.gridView_Perfis;
            this.gridControl_Perfis.MenuManager = this.ribbonControl_Cliente;
            this.gridControl_Perfis.Name = "gridControl_Perfis";
            this.gridControl_Perfis.Size = new System.Drawing.Size(833, 466);
            this.gridControl_Perfis.TabIndex = 3;
            this.gridControl_Perfis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Perfis});
            // 
            // gridView_Perfis
            // 
            this.gridView_Perfis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Perfis.GridControl = this.gridControl_Perfis;
            this.gridView_Perfis.Name = "gridView_Perfis";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "sperf_codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "sperf_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 608;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "sperf_id";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // barButtonItem_Excluir_Perfil
            // 
            this.barButtonItem_Excluir_Perfil.Caption = "Excluir Perfil";
            this.barButtonItem_Excluir_Perfil.Id = 4;
            this.barButtonItem_Excluir_Perfil.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir_Perfil.Name = "barButtonItem_Excluir_Perfil";
            // 
            // uscAlrera_Perfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Perfis);
            this.Controls.Add(this.ribbonControl_Cliente);
            this.Name = "uscAlrera_Perfil";
            this.Size = new System.Drawing.Size(833, 575);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Perfis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Perfis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Perfil;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir_Perfil;
    }
}
