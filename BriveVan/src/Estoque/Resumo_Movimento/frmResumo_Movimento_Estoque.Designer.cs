namespace BriveVan.Estoque.Resumo_Movimento {

	partial class frmResumo_Movimento_Estoque {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResumo_Movimento_Estoque));
			this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
			this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
			this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement_Filtros = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement_Resumo_Mensal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement_Analitico = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
			this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
			this.splitContainerControl_Principal.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
			this.splitContainerControl_Principal.Panel2.SuspendLayout();
			this.splitContainerControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
			this.groupControl_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon_Principal
			// 
			this.ribbon_Principal.ExpandCollapseItem.Id = 0;
			this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbon_Principal.ExpandCollapseItem,
			this.barButtonItem_Processar});
			this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Principal.MaxItemId = 2;
			this.ribbon_Principal.Name = "ribbon_Principal";
			this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPage_Principal});
			this.ribbon_Principal.Size = new System.Drawing.Size(916, 158);
			this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Processar
			// 
			this.barButtonItem_Processar.Caption = "Processar Consulta";
			this.barButtonItem_Processar.Id = 1;
			this.barButtonItem_Processar.Name = "barButtonItem_Processar";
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
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Execução";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 444);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
			this.ribbonStatusBar.Size = new System.Drawing.Size(916, 24);
			// 
			// splitContainerControl_Principal
			// 
			this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 158);
			this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
			// 
			// splitContainerControl_Principal.Panel1
			// 
			this.splitContainerControl_Principal.Panel1.Controls.Add(this.accordionControl_Menu);
			this.splitContainerControl_Principal.Panel1.Text = "Panel1";
			// 
			// splitContainerControl_Principal.Panel2
			// 
			this.splitContainerControl_Principal.Panel2.Controls.Add(this.groupControl_Main);
			this.splitContainerControl_Principal.Panel2.Text = "Panel2";
			this.splitContainerControl_Principal.Size = new System.Drawing.Size(916, 286);
			this.splitContainerControl_Principal.SplitterPosition = 143;
			this.splitContainerControl_Principal.TabIndex = 2;
			this.splitContainerControl_Principal.Text = "splitContainerControl1";
			// 
			// accordionControl_Menu
			// 
			this.accordionControl_Menu.AllowItemSelection = true;
			this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
			this.accordionControlElement1,
			this.accordionControlElement3});
			this.accordionControl_Menu.Location = new System.Drawing.Point(0, 0);
			this.accordionControl_Menu.Name = "accordionControl_Menu";
			this.accordionControl_Menu.Size = new System.Drawing.Size(143, 286);
			this.accordionControl_Menu.TabIndex = 0;
			// 
			// accordionControlElement1
			// 
			this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
			this.accordionControlElement_Filtros});
			this.accordionControlElement1.Expanded = true;
			this.accordionControlElement1.Name = "accordionControlElement1";
			this.accordionControlElement1.Text = "Parâmetros";
			// 
			// accordionControlElement_Filtros
			// 
			this.accordionControlElement_Filtros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Filtros.ImageOptions.SvgImage")));
			this.accordionControlElement_Filtros.Name = "accordionControlElement_Filtros";
			this.accordionControlElement_Filtros.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement_Filtros.Text = "Filtros";
			// 
			// accordionControlElement3
			// 
			this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
			this.accordionControlElement_Resumo_Mensal,
			this.accordionControlElement_Analitico});
			this.accordionControlElement3.Expanded = true;
			this.accordionControlElement3.Name = "accordionControlElement3";
			this.accordionControlElement3.Text = "Consultas";
			// 
			// accordionControlElement_Resumo_Mensal
			// 
			this.accordionControlElement_Resumo_Mensal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Resumo_Mensal.ImageOptions.SvgImage")));
			this.accordionControlElement_Resumo_Mensal.Name = "accordionControlElement_Resumo_Mensal";
			this.accordionControlElement_Resumo_Mensal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement_Resumo_Mensal.Text = "Resumo Mensal";
			// 
			// accordionControlElement_Analitico
			// 
			this.accordionControlElement_Analitico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Analitico.ImageOptions.SvgImage")));
			this.accordionControlElement_Analitico.Name = "accordionControlElement_Analitico";
			this.accordionControlElement_Analitico.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement_Analitico.Text = "Dados Analíticos";
			// 
			// groupControl_Main
			// 
			this.groupControl_Main.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
			this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
			this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.groupControl_Main.Controls.Add(this.panelControl_Main);
			this.groupControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl_Main.Location = new System.Drawing.Point(0, 0);
			this.groupControl_Main.Name = "groupControl_Main";
			this.groupControl_Main.Size = new System.Drawing.Size(763, 286);
			this.groupControl_Main.TabIndex = 35;
			// 
			// panelControl_Main
			// 
			this.panelControl_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_Main.Location = new System.Drawing.Point(2, 23);
			this.panelControl_Main.Name = "panelControl_Main";
			this.panelControl_Main.Size = new System.Drawing.Size(759, 261);
			this.panelControl_Main.TabIndex = 6;
			// 
			// frmResumo_Movimento_Estoque
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(916, 468);
			this.Controls.Add(this.splitContainerControl_Principal);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Principal);
			this.Name = "frmResumo_Movimento_Estoque";
			this.Ribbon = this.ribbon_Principal;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Resumo de Movimentação de Estoque";
			this.Load += new System.EventHandler(this.frmResumo_Movimento_Estoque_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
			this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
			this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
			this.splitContainerControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
			this.groupControl_Main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
		private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Filtros;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Resumo_Mensal;
		private DevExpress.XtraEditors.GroupControl groupControl_Main;
		private DevExpress.XtraEditors.PanelControl panelControl_Main;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Analitico;
	}
}
