namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    partial class uscConfigurador_Atributos_Valores_Comprimento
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscConfigurador_Atributos_Valores_Comprimento));
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_Inicio = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barEditItem_Fim = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barEditItem_Passo = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Tipo_Correia = new DevExpress.XtraGrid.GridControl();
            gridView_Tipo_Correia = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Valores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Valores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Correia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Correia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, ribbonControl1.SearchEditItem, barButtonItem_Adicionar, barButtonItem1, barButtonItem2, barEditItem_Inicio, barEditItem_Fim, barEditItem_Passo, barButtonItem3, barButtonItem_Excluir, barButtonItem_Imprimir });
            ribbonControl1.Location = new System.Drawing.Point(309, 2);
            ribbonControl1.MaxItemId = 25;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit1, repositoryItemTextEdit2, repositoryItemTextEdit3 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1032, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar";
            barButtonItem_Adicionar.Id = 16;
            barButtonItem_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "#Gerar Comprimentos";
            barButtonItem1.Id = 17;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "#Gerar Larguras";
            barButtonItem2.Id = 18;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barEditItem_Inicio
            // 
            barEditItem_Inicio.Caption = "Inicio:";
            barEditItem_Inicio.Edit = repositoryItemTextEdit1;
            barEditItem_Inicio.EditValue = 0;
            barEditItem_Inicio.Id = 19;
            barEditItem_Inicio.Name = "barEditItem_Inicio";
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem_Fim
            // 
            barEditItem_Fim.Caption = "Fim:";
            barEditItem_Fim.Edit = repositoryItemTextEdit2;
            barEditItem_Fim.EditValue = 0;
            barEditItem_Fim.Id = 20;
            barEditItem_Fim.Name = "barEditItem_Fim";
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barEditItem_Passo
            // 
            barEditItem_Passo.Caption = "Passo:";
            barEditItem_Passo.Edit = repositoryItemTextEdit3;
            barEditItem_Passo.EditValue = 0;
            barEditItem_Passo.Id = 21;
            barEditItem_Passo.Name = "barEditItem_Passo";
            // 
            // repositoryItemTextEdit3
            // 
            repositoryItemTextEdit3.AutoHeight = false;
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "#Comprimentos _Temp";
            barButtonItem3.Id = 22;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_Excluir
            // 
            barButtonItem_Excluir.Caption = "Excluir";
            barButtonItem_Excluir.Id = 23;
            barButtonItem_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage");
            barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup2 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Excluir);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Imprimir);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem1);
            ribbonPageGroup2.ItemLinks.Add(barEditItem_Inicio);
            ribbonPageGroup2.ItemLinks.Add(barEditItem_Fim);
            ribbonPageGroup2.ItemLinks.Add(barEditItem_Passo);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem2);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem3);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup1";
            // 
            // gridControl_Valores
            // 
            gridControl_Valores.Location = new System.Drawing.Point(309, 37);
            gridControl_Valores.MainView = gridView_Valores;
            gridControl_Valores.MenuManager = ribbonControl1;
            gridControl_Valores.Name = "gridControl_Valores";
            gridControl_Valores.Size = new System.Drawing.Size(1032, 546);
            gridControl_Valores.TabIndex = 2;
            gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Valores });
            // 
            // gridView_Valores
            // 
            gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn8 });
            gridView_Valores.GridControl = gridControl_Valores;
            gridView_Valores.Name = "gridView_Valores";
            gridView_Valores.OptionsView.ColumnAutoWidth = false;
            gridView_Valores.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Nome";
            gridColumn1.FieldName = "scatv_nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 180;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "TAG Parcial";
            gridColumn2.FieldName = "scatv_tag_parcial";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Prioridade";
            gridColumn3.FieldName = "scatv_prioridade";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Formação Código";
            gridColumn4.FieldName = "scatv_formacao_codigo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 85;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Formação Descrição";
            gridColumn5.FieldName = "scatv_formacao_descricao";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 180;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "ID";
            gridColumn8.FieldName = "scatv_id";
            gridColumn8.Name = "gridColumn8";
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(ribbonControl1);
            layoutControl_Principal.Controls.Add(gridControl_Tipo_Correia);
            layoutControl_Principal.Controls.Add(gridControl_Valores);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1120, 185, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(1343, 585);
            layoutControl_Principal.TabIndex = 4;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Tipo_Correia
            // 
            gridControl_Tipo_Correia.Location = new System.Drawing.Point(2, 2);
            gridControl_Tipo_Correia.MainView = gridView_Tipo_Correia;
            gridControl_Tipo_Correia.MenuManager = ribbonControl1;
            gridControl_Tipo_Correia.Name = "gridControl_Tipo_Correia";
            gridControl_Tipo_Correia.Size = new System.Drawing.Size(293, 581);
            gridControl_Tipo_Correia.TabIndex = 4;
            gridControl_Tipo_Correia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Tipo_Correia });
            // 
            // gridView_Tipo_Correia
            // 
            gridView_Tipo_Correia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn6, gridColumn7 });
            gridView_Tipo_Correia.GridControl = gridControl_Tipo_Correia;
            gridView_Tipo_Correia.Name = "gridView_Tipo_Correia";
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Tipo de Correia";
            gridColumn6.FieldName = "scatv_nome";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "ID";
            gridColumn7.FieldName = "scatv_id";
            gridColumn7.Name = "gridColumn7";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem1, splitterItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1343, 585);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = ribbonControl1;
            layoutControlItem2.Location = new System.Drawing.Point(307, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 35);
            layoutControlItem2.MinSize = new System.Drawing.Size(209, 35);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1036, 35);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl_Valores;
            layoutControlItem3.Location = new System.Drawing.Point(307, 35);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(1036, 550);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Tipo_Correia;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(297, 585);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(297, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 585);
            // 
            // barButtonItem_Imprimir
            // 
            barButtonItem_Imprimir.Caption = "Imprimir";
            barButtonItem_Imprimir.Id = 24;
            barButtonItem_Imprimir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem4.ImageOptions.SvgImage");
            barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // uscConfigurador_Atributos_Valores_Comprimento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscConfigurador_Atributos_Valores_Comprimento";
            Size = new System.Drawing.Size(1343, 585);
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Valores).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Valores).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Correia).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Correia).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ResumeLayout(false);
        }
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Tipo_Correia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipo_Correia;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem_Inicio;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_Fim;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem_Passo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
    }
}
