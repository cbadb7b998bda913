namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class frmFluxo_Vendas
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.Animation.SlideFadeTransition slideFadeTransition1 = new DevExpress.Utils.Animation.SlideFadeTransition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFluxo_Vendas));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabControl_Fluxo = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Orcamento = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Pedido = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_CRM = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Fluxo)).BeginInit();
            this.xtraTabControl_Fluxo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.Size = new System.Drawing.Size(1032, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 622);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1032, 24);
            // 
            // xtraTabControl_Fluxo
            // 
            this.xtraTabControl_Fluxo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Fluxo.Location = new System.Drawing.Point(0, 158);
            this.xtraTabControl_Fluxo.Name = "xtraTabControl_Fluxo";
            this.xtraTabControl_Fluxo.SelectedTabPage = this.xtraTabPage_Orcamento;
            this.xtraTabControl_Fluxo.Size = new System.Drawing.Size(1032, 464);
            this.xtraTabControl_Fluxo.TabIndex = 8;
            this.xtraTabControl_Fluxo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Orcamento,
            this.xtraTabPage_Pedido,
            this.xtraTabPage_CRM});
            this.xtraTabControl_Fluxo.Transition.TransitionType = slideFadeTransition1;
            // 
            // xtraTabPage_Orcamento
            // 
            this.xtraTabPage_Orcamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Orcamento.ImageOptions.SvgImage")));
            this.xtraTabPage_Orcamento.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.xtraTabPage_Orcamento.Name = "xtraTabPage_Orcamento";
            this.xtraTabPage_Orcamento.Size = new System.Drawing.Size(1030, 434);
            this.xtraTabPage_Orcamento.Text = "Orçamentos";
            // 
            // xtraTabPage_Pedido
            // 
            this.xtraTabPage_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pedido.ImageOptions.SvgImage")));
            this.xtraTabPage_Pedido.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.xtraTabPage_Pedido.Name = "xtraTabPage_Pedido";
            this.xtraTabPage_Pedido.Size = new System.Drawing.Size(1030, 434);
            this.xtraTabPage_Pedido.Text = "Pedidos de Venda";
            // 
            // xtraTabPage_CRM
            // 
            this.xtraTabPage_CRM.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_CRM.ImageOptions.SvgImage")));
            this.xtraTabPage_CRM.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.xtraTabPage_CRM.Name = "xtraTabPage_CRM";
            this.xtraTabPage_CRM.Size = new System.Drawing.Size(1030, 434);
            this.xtraTabPage_CRM.Text = "CRM";
            // 
            // frmFluxo_Vendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1032, 646);
            this.Controls.Add(this.xtraTabControl_Fluxo);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmFluxo_Vendas";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Fluxo de Vendas";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Fluxo)).EndInit();
            this.xtraTabControl_Fluxo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Fluxo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_CRM;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Orcamento;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedido;
    }
}
