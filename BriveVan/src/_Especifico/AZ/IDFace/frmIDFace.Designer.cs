using BriveVan.Componentes;
using BriveVan.Objetos;
using System.Drawing;

namespace BriveVan._Especifico.AZ.IDFace {
    partial class frmIDFace {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barStaticItem_StatusDot = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_StatusText = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_PollCounter = new DevExpress.XtraBars.BarStaticItem();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barStaticItem_StatusDot,
            this.barStaticItem_StatusText,
            this.barStaticItem_PollCounter});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 4;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_StatusDot);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_StatusText);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_PollCounter, true);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 626);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            // 
            // barStaticItem_StatusDot
            // 
            this.barStaticItem_StatusDot.Caption = "●";
            this.barStaticItem_StatusDot.Id = 1;
            this.barStaticItem_StatusDot.Name = "barStaticItem_StatusDot";
            // 
            // barStaticItem_StatusText
            // 
            this.barStaticItem_StatusText.Caption = "Inicializando…";
            this.barStaticItem_StatusText.Id = 2;
            this.barStaticItem_StatusText.Name = "barStaticItem_StatusText";
            this.barStaticItem_StatusText.Width = 340;
            // 
            // barStaticItem_PollCounter
            // 
            this.barStaticItem_PollCounter.Caption = "";
            this.barStaticItem_PollCounter.Id = 3;
            this.barStaticItem_PollCounter.Name = "barStaticItem_PollCounter";
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 468);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmIDFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmIDFace";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "iDFace — Controle de Acesso";
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_StatusDot;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_StatusText;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_PollCounter;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    }
}
