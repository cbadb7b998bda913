namespace GallaNia
{
    partial class frmListagem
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListagem));
            this.ribbon_Listagem = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gridControl_Contagem = new DevExpress.XtraGrid.GridControl();
            this.gridView_Contagem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Listagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contagem)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Listagem
            // 
            this.ribbon_Listagem.ApplicationButtonImageOptions.Image = global::GallaNia.Properties.Resources.Untitled___10;
            this.ribbon_Listagem.ExpandCollapseItem.Id = 0;
            this.ribbon_Listagem.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Listagem.ExpandCollapseItem,
            this.ribbon_Listagem.SearchEditItem,
            this.barButtonItem_Imprimir,
            this.barButtonItem_Fechar});
            this.ribbon_Listagem.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Listagem.MaxItemId = 3;
            this.ribbon_Listagem.Name = "ribbon_Listagem";
            this.ribbon_Listagem.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Listagem.Size = new System.Drawing.Size(780, 158);
            this.ribbon_Listagem.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 1;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 2;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Contagem";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Contagem";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 519);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Listagem;
            this.ribbonStatusBar.Size = new System.Drawing.Size(780, 24);
            // 
            // gridControl_Contagem
            // 
            this.gridControl_Contagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Contagem.Location = new System.Drawing.Point(0, 158);
            this.gridControl_Contagem.MainView = this.gridView_Contagem;
            this.gridControl_Contagem.MenuManager = this.ribbon_Listagem;
            this.gridControl_Contagem.Name = "gridControl_Contagem";
            this.gridControl_Contagem.Size = new System.Drawing.Size(780, 361);
            this.gridControl_Contagem.TabIndex = 2;
            this.gridControl_Contagem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Contagem});
            // 
            // gridView_Contagem
            // 
            this.gridView_Contagem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_Contagem.GridControl = this.gridControl_Contagem;
            this.gridView_Contagem.Name = "gridView_Contagem";
            this.gridView_Contagem.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Contagem.OptionsView.ShowFooter = true;
            this.gridView_Contagem.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 126;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "Quantidade de Itens: {0}")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 485;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 43;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Quantidade";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Qtde";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 108;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Localização";
            this.gridColumn5.FieldName = "Localizacao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 110;
            // 
            // frmListagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 543);
            this.Controls.Add(this.gridControl_Contagem);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Listagem);
            this.Name = "frmListagem";
            this.Ribbon = this.ribbon_Listagem;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Contagem Consolidada";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Listagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Listagem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraGrid.GridControl gridControl_Contagem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Contagem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    }
}
