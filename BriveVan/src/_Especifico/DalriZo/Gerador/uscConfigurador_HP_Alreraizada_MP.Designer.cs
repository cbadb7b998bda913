using DevExpress.Utils.Svg;
namespace BriveVan._Especifico.DalriZo.Gerador
{
    partial class uscConfigurador_HP_Alreraizada_MP
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl_MP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MP;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscConfigurador_HP_Alreraizada_MP));
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            gridControl_MP = new DevExpress.XtraGrid.GridControl();
            gridView_MP = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, ribbonControl1.SearchEditItem, barButtonItem_Adicionar, barButtonItem_Remover });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 20;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.TabletOfficeUniversal;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(949, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar";
            barButtonItem_Adicionar.Id = 18;
            barButtonItem_Adicionar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Remover";
            barButtonItem_Remover.Id = 19;
            barButtonItem_Remover.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_MP);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 57);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(949, 386);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_MP
            // 
            gridControl_MP.Location = new System.Drawing.Point(2, 2);
            gridControl_MP.MainView = gridView_MP;
            gridControl_MP.MenuManager = ribbonControl1;
            gridControl_MP.Name = "gridControl_MP";
            gridControl_MP.Size = new System.Drawing.Size(945, 382);
            gridControl_MP.TabIndex = 4;
            gridControl_MP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_MP });
            // 
            // gridView_MP
            // 
            gridView_MP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn6, gridColumn5 });
            gridView_MP.GridControl = gridControl_MP;
            gridView_MP.Name = "gridView_MP";
            gridView_MP.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 102;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 269;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 60;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Formação Código";
            gridColumn4.FieldName = "hpsincmp_formacao_codigo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 190;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "hpsincmp_prod_fkey";
            gridColumn5.FieldName = "hpsincmp_prod_fkey";
            gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(949, 386);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_MP;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(949, 386);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Formação Descrição";
            gridColumn6.FieldName = "hpsincmp_formacao_descricao";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn6.Width = 200;
            // 
            // uscConfigurador_HP_Alreraizada_MP
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl1);
            Name = "uscConfigurador_HP_Alreraizada_MP";
            Size = new System.Drawing.Size(949, 443);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
