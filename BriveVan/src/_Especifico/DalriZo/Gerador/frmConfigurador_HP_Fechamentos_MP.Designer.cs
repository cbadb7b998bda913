namespace BriveVan._Especifico.DalriZo.Gerador
{
    partial class frmConfigurador_HP_Fechamentos_MP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurador_HP_Fechamentos_MP));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Preco = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Precos = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.textEdit_MP = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Destino = new DevExpress.XtraGrid.GridControl();
            this.gridView_Destino = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Adicional_Largura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Origem = new DevExpress.XtraGrid.GridControl();
            this.gridView_Origem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem_Preco = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Preco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Preco);
            this.layoutControl_Principal.Controls.Add(this.textEdit_MP);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Destino);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Origem);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(62, 294, 548, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1019, 493);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // ribbonControl_Preco
            // 
            this.ribbonControl_Preco.AllowMinimizeRibbon = false;
            this.ribbonControl_Preco.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Preco.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Preco.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Preco.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Preco.ExpandCollapseItem,
            this.barButtonItem_Precos});
            this.ribbonControl_Preco.Location = new System.Drawing.Point(478, 63);
            this.ribbonControl_Preco.MaxItemId = 21;
            this.ribbonControl_Preco.Name = "ribbonControl_Preco";
            this.ribbonControl_Preco.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Preco.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Preco.SearchEditItem.AccessibleName = "Search Item";
            this.ribbonControl_Preco.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            this.ribbonControl_Preco.SearchEditItem.EditWidth = 150;
            this.ribbonControl_Preco.SearchEditItem.Id = -5000;
            this.ribbonControl_Preco.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Preco.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Preco.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Preco.ShowQatLocationSelector = false;
            this.ribbonControl_Preco.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Preco.Size = new System.Drawing.Size(529, 57);
            this.ribbonControl_Preco.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Preco.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Precos
            // 
            this.barButtonItem_Precos.Caption = "Preço";
            this.barButtonItem_Precos.Id = 18;
            this.barButtonItem_Precos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Precos.ImageOptions.SvgImage")));
            this.barButtonItem_Precos.Name = "barButtonItem_Precos";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Precos);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Preços";
            // 
            // textEdit_MP
            // 
            this.textEdit_MP.Location = new System.Drawing.Point(15, 36);
            this.textEdit_MP.Name = "textEdit_MP";
            this.textEdit_MP.Properties.ReadOnly = true;
            this.textEdit_MP.Size = new System.Drawing.Size(989, 20);
            this.textEdit_MP.StyleController = this.layoutControl_Principal;
            this.textEdit_MP.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Add);
            this.panelControl1.Location = new System.Drawing.Point(412, 63);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(52, 418);
            this.panelControl1.TabIndex = 6;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton_Remover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Location = new System.Drawing.Point(2, 57);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(48, 55);
            this.simpleButton_Remover.TabIndex = 1;
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Add.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton_Add.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Add.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Add.ImageOptions.SvgImage")));
            this.simpleButton_Add.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Size = new System.Drawing.Size(48, 55);
            this.simpleButton_Add.TabIndex = 0;
            // 
            // gridControl_Destino
            // 
            this.gridControl_Destino.Location = new System.Drawing.Point(478, 96);
            this.gridControl_Destino.MainView = this.gridView_Destino;
            this.gridControl_Destino.Name = "gridControl_Destino";
            this.gridControl_Destino.Size = new System.Drawing.Size(529, 385);
            this.gridControl_Destino.TabIndex = 5;
            this.gridControl_Destino.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Destino});
            // 
            // gridView_Destino
            // 
            this.gridView_Destino.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn7,
            this.gridColumn_Preco_Adicional_Largura});
            this.gridView_Destino.GridControl = this.gridControl_Destino;
            this.gridView_Destino.Name = "gridView_Destino";
            this.gridView_Destino.OptionsView.ShowViewCaption = true;
            this.gridView_Destino.ViewCaption = "Fechamentos Atribuídos";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "hpmptf_hpfch_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Sigla";
            this.gridColumn2.FieldName = "hpfch_sigla";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 115;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Nome";
            this.gridColumn3.FieldName = "hpfch_nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 149;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Adição Comprimento";
            this.gridColumn7.FieldName = "hpmptf_adicao_comprimento";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn_Preco_Adicional_Largura
            // 
            this.gridColumn_Preco_Adicional_Largura.Caption = "R$ Adicional por MM Largura";
            this.gridColumn_Preco_Adicional_Largura.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Preco_Adicional_Largura.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Adicional_Largura.FieldName = "hpmptf_preco_adicional_mm_largura";
            this.gridColumn_Preco_Adicional_Largura.Name = "gridColumn_Preco_Adicional_Largura";
            this.gridColumn_Preco_Adicional_Largura.OptionsColumn.FixedWidth = true;
            this.gridColumn_Preco_Adicional_Largura.Visible = true;
            this.gridColumn_Preco_Adicional_Largura.VisibleIndex = 4;
            this.gridColumn_Preco_Adicional_Largura.Width = 100;
            // 
            // gridControl_Origem
            // 
            this.gridControl_Origem.Location = new System.Drawing.Point(12, 63);
            this.gridControl_Origem.MainView = this.gridView_Origem;
            this.gridControl_Origem.Name = "gridControl_Origem";
            this.gridControl_Origem.Size = new System.Drawing.Size(396, 418);
            this.gridControl_Origem.TabIndex = 4;
            this.gridControl_Origem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Origem});
            // 
            // gridView_Origem
            // 
            this.gridView_Origem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Origem.GridControl = this.gridControl_Origem;
            this.gridView_Origem.Name = "gridView_Origem";
            this.gridView_Origem.OptionsView.ShowViewCaption = true;
            this.gridView_Origem.ViewCaption = "Fechamentos Disponíveis";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldName = "hpfch_id";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 60;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Sigla";
            this.gridColumn5.FieldName = "hpfch_sigla";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 149;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Nome";
            this.gridColumn6.FieldName = "hpfch_nome";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 151;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup1,
            this.splitterItem1,
            this.layoutControlItem_Preco});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1019, 493);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Origem;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(400, 422);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Destino;
            this.layoutControlItem2.Location = new System.Drawing.Point(466, 84);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(533, 389);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(400, 51);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(56, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(56, 5);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(56, 422);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(999, 51);
            this.layoutControlGroup1.Text = "Matéria-Prima";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_MP;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(993, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(456, 51);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 422);
            // 
            // layoutControlItem_Preco
            // 
            this.layoutControlItem_Preco.Control = this.ribbonControl_Preco;
            this.layoutControlItem_Preco.Location = new System.Drawing.Point(466, 51);
            this.layoutControlItem_Preco.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem_Preco.MinSize = new System.Drawing.Size(104, 33);
            this.layoutControlItem_Preco.Name = "layoutControlItem_Preco";
            this.layoutControlItem_Preco.Size = new System.Drawing.Size(533, 33);
            this.layoutControlItem_Preco.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Preco.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Preco.TextVisible = false;
            // 
            // frmConfigurador_HP_Fechamentos_MP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 493);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmConfigurador_HP_Fechamentos_MP";
            this.Text = "Matéria-Prima x Fechamentos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Preco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_MP;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Destino;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Destino;
        private DevExpress.XtraGrid.GridControl gridControl_Origem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Adicional_Largura;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Preco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Precos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco;
    }
}
