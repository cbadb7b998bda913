namespace CALTARIX.Winforms.IDFace
{
    partial class frmCapturar_IDFace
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
            if (disposing)
            {
                StopPreview();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_IDFace = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barBtn_Capturar = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.lblStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAcoes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.picPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_IDFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_IDFace
            // 
            this.ribbon_IDFace.ExpandCollapseItem.Id = 0;
            this.ribbon_IDFace.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_IDFace.ExpandCollapseItem,
            this.barBtn_Capturar,
            this.barBtn_Fechar,
            this.lblStatus});
            this.ribbon_IDFace.Location = new System.Drawing.Point(0, 0);
            this.ribbon_IDFace.MaxItemId = 4;
            this.ribbon_IDFace.Name = "ribbon_IDFace";
            this.ribbon_IDFace.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_IDFace.Size = new System.Drawing.Size(700, 143);
            this.ribbon_IDFace.StatusBar = this.ribbonStatusBar;
            // 
            // barBtn_Capturar
            // 
            this.barBtn_Capturar.Caption = "Capturar Foto";
            this.barBtn_Capturar.Enabled = false;
            this.barBtn_Capturar.Id = 1;
            this.barBtn_Capturar.Name = "barBtn_Capturar";
            this.barBtn_Capturar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_Capturar_ItemClick);
            // 
            // barBtn_Fechar
            // 
            this.barBtn_Fechar.Caption = "Fechar";
            this.barBtn_Fechar.Id = 2;
            this.barBtn_Fechar.Name = "barBtn_Fechar";
            this.barBtn_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_Fechar_ItemClick);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.lblStatus.Caption = "";
            this.lblStatus.Id = 3;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAcoes});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "iDFace";
            // 
            // rpgAcoes
            // 
            this.rpgAcoes.ItemLinks.Add(this.barBtn_Capturar);
            this.rpgAcoes.ItemLinks.Add(this.barBtn_Fechar);
            this.rpgAcoes.Name = "rpgAcoes";
            this.rpgAcoes.Text = "Ações";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.lblStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_IDFace;
            this.ribbonStatusBar.Size = new System.Drawing.Size(700, 31);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.FromArgb(40, 50, 65);
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.Name = "picPreview";
            this.picPreview.TabStop = false;
            // 
            // frmCapturar_IDFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 598);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_IDFace);
            this.MinimumSize = new System.Drawing.Size(500, 450);
            this.Name = "frmCapturar_IDFace";
            this.Ribbon = this.ribbon_IDFace;
            this.StatusBar = this.ribbonStatusBar;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capturar Foto — iDFace";
            this.Load += new System.EventHandler(this.frmCapturar_IDFace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_IDFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_IDFace;
        private DevExpress.XtraBars.BarButtonItem barBtn_Capturar;
        private DevExpress.XtraBars.BarButtonItem barBtn_Fechar;
        private DevExpress.XtraBars.BarStaticItem lblStatus;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAcoes;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private System.Windows.Forms.PictureBox picPreview;
    }
}
