namespace BriveVan.Estoque.Kardex
{
    partial class frmManutencao_Kardex_Ficha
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonPrincipal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            xtraUserControl_Ficha = new DevExpress.XtraEditors.XtraUserControl();
            panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)ribbonPrincipal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Main).BeginInit();
            SuspendLayout();
            // 
            // ribbonPrincipal
            // 
            ribbonPrincipal.ExpandCollapseItem.Id = 0;
            ribbonPrincipal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonPrincipal.ExpandCollapseItem });
            ribbonPrincipal.Location = new System.Drawing.Point(0, 0);
            ribbonPrincipal.MaxItemId = 1;
            ribbonPrincipal.Name = "ribbonPrincipal";
            ribbonPrincipal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonPrincipal.Size = new System.Drawing.Size(805, 158);
            ribbonPrincipal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 503);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonPrincipal;
            ribbonStatusBar.Size = new System.Drawing.Size(805, 24);
            // 
            // xtraUserControl_Ficha
            // 
            xtraUserControl_Ficha.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Ficha.Location = new System.Drawing.Point(0, 158);
            xtraUserControl_Ficha.Name = "xtraUserControl_Ficha";
            xtraUserControl_Ficha.Size = new System.Drawing.Size(805, 345);
            xtraUserControl_Ficha.TabIndex = 2;
            // 
            // panelControl_Main
            // 
            panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Main.Location = new System.Drawing.Point(0, 158);
            panelControl_Main.Name = "panelControl_Main";
            panelControl_Main.Size = new System.Drawing.Size(805, 345);
            panelControl_Main.TabIndex = 3;
            // 
            // frmManutencao_Kardex_Ficha
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(805, 527);
            Controls.Add(panelControl_Main);
            Controls.Add(xtraUserControl_Ficha);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonPrincipal);
            Name = "frmManutencao_Kardex_Ficha";
            Ribbon = ribbonPrincipal;
            StatusBar = ribbonStatusBar;
            Text = "Kardex: {0}";
            ((System.ComponentModel.ISupportInitialize)ribbonPrincipal).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Main).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Ficha;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
    }
}
