namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    partial class frmManutencao_Tipo_Movimento
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Custo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Custo_Preco;

        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_XXXXX;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Custo_Preco = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Custo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_XXXXX = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal.ExpandCollapseItem
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            // 
            // ribbon_Principal.Items
            // 
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbon_Principal.ExpandCollapseItem,
                this.ribbon_Principal.SearchEditItem,
                this.barButtonItem_Custo_Preco});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 3;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Principal });
            this.ribbon_Principal.Size = new System.Drawing.Size(946, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Custo_Preco
            // 
            this.barButtonItem_Custo_Preco.Caption = "Custo e Preço";
            this.barButtonItem_Custo_Preco.Id = 1;
            this.barButtonItem_Custo_Preco.Name = "barButtonItem_Custo_Preco";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroup_Custo});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Custo.ItemLinks
            // 
            this.ribbonPageGroup_Custo.ItemLinks.Add(this.barButtonItem_Custo_Preco);
            this.ribbonPageGroup_Custo.Name = "ribbonPageGroup_Custo";
            this.ribbonPageGroup_Custo.Text = "Custo";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 553);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(946, 24);
            // 
            // caltarixMenu_Navegacao_XXXXX
            // 
            this.caltarixMenu_Navegacao_XXXXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_XXXXX.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_XXXXX.Name = "caltarixMenu_Navegacao_XXXXX";
            this.caltarixMenu_Navegacao_XXXXX.Size = new System.Drawing.Size(946, 395);
            this.caltarixMenu_Navegacao_XXXXX.TabIndex = 7;
            // 
            // frmManutencao_Tipo_Movimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 577);
            this.Controls.Add(this.caltarixMenu_Navegacao_XXXXX);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Tipo_Movimento";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Tipos de Movimento";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
