using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace BriveVan._Especifico.AZ.IDFace
{
	partial class frmIDFace
	{
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPage    ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.BarStaticItem          barStaticItem_StatusDot;
		private DevExpress.XtraBars.BarStaticItem          barStaticItem_StatusText;
		private DevExpress.XtraBars.BarStaticItem          barStaticItem_PollCounter;
		private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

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

		private void InitializeComponent()
		{
			ribbon_Principal        = new DevExpress.XtraBars.Ribbon.RibbonControl();
			ribbonPage_Principal    = new DevExpress.XtraBars.Ribbon.RibbonPage();
			ribbonStatusBar         = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			barStaticItem_StatusDot = new DevExpress.XtraBars.BarStaticItem();
			barStaticItem_StatusText = new DevExpress.XtraBars.BarStaticItem();
			barStaticItem_PollCounter = new DevExpress.XtraBars.BarStaticItem();
			caltarixMenu_Navegacao       = new Componentes.CALTARIXMenu_Navegacao();

			((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
			SuspendLayout();

			// ── RibbonControl ───────────────────────────────────────────────
			ribbon_Principal.ExpandCollapseItem.Id = 0;
			ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				ribbon_Principal.ExpandCollapseItem,
				ribbon_Principal.SearchEditItem,
				barStaticItem_StatusDot,
				barStaticItem_StatusText,
				barStaticItem_PollCounter
			});
			ribbon_Principal.Location = new Point(0, 0);
			ribbon_Principal.MaxItemId = 4;
			ribbon_Principal.Name      = "ribbon_Principal";
			ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
			ribbon_Principal.Size      = new Size(1100, 158);
			ribbon_Principal.StatusBar = ribbonStatusBar;

			// ── RibbonPage ──────────────────────────────────────────────────
			ribbonPage_Principal.Name = "ribbonPage_Principal";
			ribbonPage_Principal.Text = "Principal";

			// ── RibbonStatusBar ─────────────────────────────────────────────
			ribbonStatusBar.ItemLinks.Add(barStaticItem_StatusDot);
			ribbonStatusBar.ItemLinks.Add(barStaticItem_StatusText);
			ribbonStatusBar.ItemLinks.Add(barStaticItem_PollCounter, true);
			ribbonStatusBar.Location = new Point(0, 626);
			ribbonStatusBar.Name     = "ribbonStatusBar";
			ribbonStatusBar.Ribbon   = ribbon_Principal;
			ribbonStatusBar.Size     = new Size(1100, 24);

			// ── Bars ────────────────────────────────────────────────────────
			barStaticItem_StatusDot.Caption = "●";
			barStaticItem_StatusDot.Id      = 1;
			barStaticItem_StatusDot.Name    = "barStaticItem_StatusDot";

			barStaticItem_StatusText.Caption = "Inicializando…";
			barStaticItem_StatusText.Id      = 2;
			barStaticItem_StatusText.Name    = "barStaticItem_StatusText";
			barStaticItem_StatusText.Width   = 340;

			barStaticItem_PollCounter.Caption = "";
			barStaticItem_PollCounter.Id      = 3;
			barStaticItem_PollCounter.Name    = "barStaticItem_PollCounter";

			// ── Navbar ──────────────────────────────────────────────────────
			caltarixMenu_Navegacao.Dock     = System.Windows.Forms.DockStyle.Fill;
			caltarixMenu_Navegacao.Location = new Point(0, 158);
			caltarixMenu_Navegacao.Name     = "caltarixMenu_Navegacao";
			caltarixMenu_Navegacao.Size     = new Size(1100, 468);
			caltarixMenu_Navegacao.TabIndex = 7;

			// ── Form ────────────────────────────────────────────────────────
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize          = new Size(1100, 650);
			Controls.Add(caltarixMenu_Navegacao);
			Controls.Add(ribbonStatusBar);
			Controls.Add(ribbon_Principal);
			Name   = "frmIDFace";
			Ribbon = ribbon_Principal;
			StatusBar = ribbonStatusBar;
			Text   = "iDFace — Controle de Acesso";

			((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
