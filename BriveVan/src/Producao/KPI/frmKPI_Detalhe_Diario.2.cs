/*
 * Shows a maximized daily detail window for one equipment and date range. The caller sets
 * Data_Inicial, Data_Final and Equipamento and then calls Carregar, which sets the ribbon images
 * and icon, creates the detail panel, lets it build its items on the main ribbon page, loads it
 * with the three values and docks it over the form. Before Carregar the window holds only an empty
 * ribbon and status bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX.Winforms;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Producao.KPI {
	public class frmKPI_Detalhe_Diario : RibbonForm {
		private RibbonControl ribbon_Principal;
		private RibbonPage ribbonPage_Principal;
		private RibbonStatusBar ribbonStatusBar;

		/// <summary>
		/// Data inicial
		/// </summary>
		public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Data final
		/// </summary>
		public DateTime Data_Final { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Equipamento
		/// </summary>
		public clsEquipamento Equipamento { get; set; } = null;

		private IContainer components = null;

		// --

		public frmKPI_Detalhe_Diario() {
			InitializeComponent();
		}

		/// <summary>
		/// Carrega os dados
		/// </summary>
		public void Carregar() {
			Util.Trabalho.Iniciar(true);

			// The 16 and 32 pixel image collections are set on the ribbon before the detail panel
			// adds its items to the page.
			ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			ribbonStatusBar.Visible = false;

			Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Detalhar.GetHicon());

			uscKPI_Detalhe_Diario myUscKPI_Detalhe_Diario = new uscKPI_Detalhe_Diario();
			myUscKPI_Detalhe_Diario.Dock = DockStyle.Fill;
			myUscKPI_Detalhe_Diario.Criar_RibbonPage(ribbonPage_Principal);
			// Property values are passed as they stand, so unset dates arrive as DateTime.MinValue
			// and an unset equipment as null.
			myUscKPI_Detalhe_Diario.Carregar(Data_Inicial, Data_Final, Equipamento);

			Controls.Add(myUscKPI_Detalhe_Diario);

			// Ends the busy indicator started at the top of Carregar.
			Util.Trabalho.Descansar();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ribbon_Principal = new RibbonControl();
			ribbonPage_Principal = new RibbonPage();
			ribbonStatusBar = new RibbonStatusBar();
			((ISupportInitialize)ribbon_Principal).BeginInit();
			SuspendLayout();

			// ribbon_Principal
			ribbon_Principal.ExpandCollapseItem.Id = 0;
			ribbon_Principal.Items.AddRange(new BarItem[] { ribbon_Principal.ExpandCollapseItem });
			ribbon_Principal.Location = new Point(0, 0);
			ribbon_Principal.MaxItemId = 1;
			ribbon_Principal.Name = "ribbon_Principal";
			ribbon_Principal.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
			ribbon_Principal.Size = new Size(1040, 143);
			ribbon_Principal.StatusBar = ribbonStatusBar;

			// ribbonPage_Principal
			ribbonPage_Principal.Name = "ribbonPage_Principal";
			ribbonPage_Principal.Text = "Principal";

			// ribbonStatusBar
			ribbonStatusBar.Location = new Point(0, 555);
			ribbonStatusBar.Name = "ribbonStatusBar";
			ribbonStatusBar.Ribbon = ribbon_Principal;
			ribbonStatusBar.Size = new Size(1040, 31);

			// frmKPI_Detalhe_Diario
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1040, 586);
			Controls.Add(ribbonStatusBar);
			Controls.Add(ribbon_Principal);
			Name = "frmKPI_Detalhe_Diario";
			Ribbon = ribbon_Principal;
			StatusBar = ribbonStatusBar;
			Text = "Detalhe Diário";
			WindowState = FormWindowState.Maximized;

			((ISupportInitialize)ribbon_Principal).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
