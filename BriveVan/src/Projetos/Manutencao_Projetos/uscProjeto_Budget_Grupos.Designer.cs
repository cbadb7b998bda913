namespace BriveVan.Projetos.Manutencao_Projetos
{
    partial class uscProjeto_Budget_Grupos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Budget_Grupos));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            xtraUserControl_Material = new DevExpress.XtraEditors.XtraUserControl();
            xtraUserControl_Livre = new DevExpress.XtraEditors.XtraUserControl();
            gridControl_Grupo = new DevExpress.XtraGrid.GridControl();
            gridView_Grupo = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Lancamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ribbonControl_Grupo = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl_Grupo)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(xtraUserControl_Material);
            layoutControl.Controls.Add(xtraUserControl_Livre);
            layoutControl.Controls.Add(gridControl_Grupo);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 57);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(658, 355, 650, 400);
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(961, 582);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // xtraUserControl_Material
            // 
            xtraUserControl_Material.Location = new System.Drawing.Point(346, 61);
            xtraUserControl_Material.Name = "xtraUserControl_Material";
            xtraUserControl_Material.Size = new System.Drawing.Size(605, 511);
            xtraUserControl_Material.TabIndex = 11;
            // 
            // xtraUserControl_Livre
            // 
            xtraUserControl_Livre.Location = new System.Drawing.Point(346, 61);
            xtraUserControl_Livre.Name = "xtraUserControl_Livre";
            xtraUserControl_Livre.Size = new System.Drawing.Size(605, 511);
            xtraUserControl_Livre.TabIndex = 9;
            // 
            // gridControl_Grupo
            // 
            gridControl_Grupo.Location = new System.Drawing.Point(2, 2);
            gridControl_Grupo.MainView = gridView_Grupo;
            gridControl_Grupo.Name = "gridControl_Grupo";
            gridControl_Grupo.Size = new System.Drawing.Size(322, 578);
            gridControl_Grupo.TabIndex = 6;
            gridControl_Grupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Grupo });
            // 
            // gridView_Grupo
            // 
            gridView_Grupo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn5, gridColumn4 });
            gridView_Grupo.GridControl = gridControl_Grupo;
            gridView_Grupo.Name = "gridView_Grupo";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Grupo";
            gridColumn1.FieldName = "prjbd_nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 235;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn2.Caption = "Total Previsto";
            gridColumn2.DisplayFormat.FormatString = "{0:C2}";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn2.FieldName = "Total_Previsto";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Previsto", "{0:C2}") });
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 115;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn3.Caption = "Total Realizado";
            gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Total_Realizado";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Realizado", "{0:C2}") });
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 115;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "%Realizado";
            gridColumn5.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Percentual_Realizado";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "ID";
            gridColumn4.FieldName = "prjbd_id";
            gridColumn4.Name = "gridColumn4";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Lancamentos, splitterItem1, layoutControlItem3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(961, 582);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Lancamentos
            // 
            layoutControlGroup_Lancamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1 });
            layoutControlGroup_Lancamentos.Location = new System.Drawing.Point(336, 0);
            layoutControlGroup_Lancamentos.Name = "layoutControlGroup_Lancamentos";
            layoutControlGroup_Lancamentos.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Lancamentos.Size = new System.Drawing.Size(625, 582);
            layoutControlGroup_Lancamentos.Text = "Nenhum Grupo Selecionado";
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;
            tabbedControlGroup1.Size = new System.Drawing.Size(615, 551);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup2 });
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
            layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(609, 515);
            layoutControlGroup1.Text = "Lançamentos Livres";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Livre;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(609, 515);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage");
            layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(609, 515);
            layoutControlGroup2.Text = "Lançamentos de Material";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = xtraUserControl_Material;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(609, 515);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(326, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 582);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl_Grupo;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(326, 582);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // ribbonControl_Grupo
            // 
            ribbonControl_Grupo.AllowMinimizeRibbon = false;
            ribbonControl_Grupo.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Grupo.ExpandCollapseItem.Id = 0;
            ribbonControl_Grupo.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Grupo.ExpandCollapseItem, ribbonControl_Grupo.SearchEditItem, barButtonItem_Adicionar, barButtonItem_Remover });
            ribbonControl_Grupo.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Grupo.MaxItemId = 17;
            ribbonControl_Grupo.Name = "ribbonControl_Grupo";
            ribbonControl_Grupo.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Grupo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Grupo.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Grupo.ShowQatLocationSelector = false;
            ribbonControl_Grupo.ShowToolbarCustomizeItem = false;
            ribbonControl_Grupo.Size = new System.Drawing.Size(961, 57);
            ribbonControl_Grupo.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Grupo.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar Grupo";
            barButtonItem_Adicionar.Id = 15;
            barButtonItem_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Excluir Grupo";
            barButtonItem_Remover.Id = 16;
            barButtonItem_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // uscProjeto_Budget_Grupos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Controls.Add(ribbonControl_Grupo);
            Name = "uscProjeto_Budget_Grupos";
            Size = new System.Drawing.Size(961, 639);
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl_Grupo)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Grupo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lancamentos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Livre;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Material;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Grupo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    }
}
