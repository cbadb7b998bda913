namespace CALTARIX.Winforms
{
    partial class frmErro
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


        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErro));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoPainelInfo_Erro = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.memoEdit_Erro = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_Principal.ApplicationButtonImageOptions.Image")));
            // 
            // 
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Fechar,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(940, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 569);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(940, 24);
            // 
            // evranoPainelInfo_Erro
            // 
            this.evranoPainelInfo_Erro.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo_Erro.CALTARIX_Mensagem = "Ocorreu uma falha durante execução. Envie os dados abaixo ao administrador do sis" +
    "tema:";
            this.evranoPainelInfo_Erro.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo_Erro.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.evranoPainelInfo_Erro.Location = new System.Drawing.Point(0, 158);
            this.evranoPainelInfo_Erro.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo_Erro.Name = "evranoPainelInfo_Erro";
            this.evranoPainelInfo_Erro.Size = new System.Drawing.Size(940, 41);
            this.evranoPainelInfo_Erro.TabIndex = 2;
            // 
            // memoEdit_Erro
            // 
            this.memoEdit_Erro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Erro.EditValue = "";
            this.memoEdit_Erro.Location = new System.Drawing.Point(0, 199);
            this.memoEdit_Erro.MenuManager = this.ribbon_Principal;
            this.memoEdit_Erro.Name = "memoEdit_Erro";
            this.memoEdit_Erro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Erro.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Erro.Properties.ReadOnly = true;
            this.memoEdit_Erro.Size = new System.Drawing.Size(940, 370);
            this.memoEdit_Erro.TabIndex = 5;
            // 
            // frmErro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 593);
            this.Controls.Add(this.memoEdit_Erro);
            this.Controls.Add(this.evranoPainelInfo_Erro);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmErro";
            this.Ribbon = this.ribbon_Principal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Erro não Catalogado";
            this.Load += new System.EventHandler(this.frmErro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private Componentes.CALTARIXPainelInfo evranoPainelInfo_Erro;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Erro;
    }
} // Fim do Namespace.
