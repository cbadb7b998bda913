namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
   partial class uscNota_Fiscal_Propria_Outros_Origem
   {
      /// <summary> 
      /// Variável de designer necessária.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Limpar os recursos que estão sendo usados.
      /// </summary>
      /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Código gerado pelo Windows Form Designer

      /// <summary> 
      /// Método necessário para suporte do Designer - não modifique 
      /// o conteúdo deste método com o editor de código.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Outros_Origem));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Origem = new DevExpress.XtraGrid.GridControl();
            this.gridView_Origem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Especie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desatrelar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Grupo_Faturamento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Origem);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(300, 143);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Origem
            // 
            this.gridControl_Origem.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Origem.MainView = this.gridView_Origem;
            this.gridControl_Origem.Name = "gridControl_Origem";
            this.gridControl_Origem.Size = new System.Drawing.Size(296, 123);
            this.gridControl_Origem.TabIndex = 4;
            this.gridControl_Origem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Origem});
            // 
            // gridView_Origem
            // 
            this.gridView_Origem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Documento,
            this.gridColumn_Especie,
            this.gridColumn_Pkey});
            this.gridView_Origem.GridControl = this.gridControl_Origem;
            this.gridView_Origem.Name = "gridView_Origem";
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 0;
            this.gridColumn_Documento.Width = 110;
            // 
            // gridColumn_Especie
            // 
            this.gridColumn_Especie.Caption = "Espécie";
            this.gridColumn_Especie.FieldName = "GridCol_Especie";
            this.gridColumn_Especie.Name = "gridColumn_Especie";
            this.gridColumn_Especie.Visible = true;
            this.gridColumn_Especie.VisibleIndex = 1;
            this.gridColumn_Especie.Width = 170;
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "Chave";
            this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            this.gridColumn_Pkey.Width = 80;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(300, 143);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Origem
            // 
            this.layoutControlItem_Origem.Control = this.gridControl_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(300, 143);
            this.layoutControlItem_Origem.Text = "Documentos que Originaram a Nota:";
            this.layoutControlItem_Origem.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(174, 13);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Detalhes,
            this.barButtonItem_Desatrelar,
            this.barButtonItem_Grupo_Faturamento});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(300, 57);
            // 
            // 
            // 
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhes
            // 
            this.barButtonItem_Detalhes.Caption = "Detalhes";
            this.barButtonItem_Detalhes.Enabled = false;
            this.barButtonItem_Detalhes.Id = 1;
            this.barButtonItem_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
            // 
            // barButtonItem_Desatrelar
            // 
            this.barButtonItem_Desatrelar.Caption = "Desatrelar";
            this.barButtonItem_Desatrelar.Enabled = false;
            this.barButtonItem_Desatrelar.Id = 2;
            this.barButtonItem_Desatrelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desatrelar.ImageOptions.SvgImage")));
            this.barButtonItem_Desatrelar.Name = "barButtonItem_Desatrelar";
            // 
            // barButtonItem_Grupo_Faturamento
            // 
            this.barButtonItem_Grupo_Faturamento.Caption = "Grupo de Faturamento";
            this.barButtonItem_Grupo_Faturamento.Id = 3;
            this.barButtonItem_Grupo_Faturamento.Name = "barButtonItem_Grupo_Faturamento";
            this.barButtonItem_Grupo_Faturamento.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhes);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Desatrelar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Grupo_Faturamento);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // uscNota_Fiscal_Propria_Outros_Origem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscNota_Fiscal_Propria_Outros_Origem";
            this.Size = new System.Drawing.Size(300, 200);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
      }

      #endregion

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Desatrelar;
      private DevExpress.XtraBars.BarButtonItem barButtonItem_Grupo_Faturamento;
      private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
      private DevExpress.XtraGrid.GridControl gridControl_Origem;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_Origem;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Especie;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
   }
}
