namespace BriveVan.Utilitario.Repositorio.Editor_HTML
{
	partial class frmEditor_HTML
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be
	    /// disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (this.components != null))
	        {
	            this.components.Dispose();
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
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Salvar_Revisao = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Salvar_Fechar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.caltarixEditor_RTF_HTML = new BriveVan.Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barButtonItem_Salvar,
            this.barButtonItem_Salvar_Revisao,
            this.barButtonItem_Salvar_Fechar,
            this.barButtonItem_Fechar});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 5;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbon.Size = new System.Drawing.Size(1104, 158);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Salvar
			// 
			this.barButtonItem_Salvar.Caption = "Salvar";
			this.barButtonItem_Salvar.Id = 1;
			this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
			// 
			// barButtonItem_Salvar_Revisao
			// 
			this.barButtonItem_Salvar_Revisao.Caption = "Salvar como Revisão";
			this.barButtonItem_Salvar_Revisao.Id = 2;
			this.barButtonItem_Salvar_Revisao.Name = "barButtonItem_Salvar_Revisao";
			// 
			// barButtonItem_Salvar_Fechar
			// 
			this.barButtonItem_Salvar_Fechar.Caption = "Salvar e Fechar";
			this.barButtonItem_Salvar_Fechar.Id = 3;
			this.barButtonItem_Salvar_Fechar.Name = "barButtonItem_Salvar_Fechar";
			// 
			// barButtonItem_Fechar
			// 
			this.barButtonItem_Fechar.Caption = "&Fechar";
			this.barButtonItem_Fechar.Id = 4;
			this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.AllowTextClipping = false;
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar_Fechar);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar_Revisao);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Principal";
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
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 721);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1104, 24);
			// 
			// caltarixEditor_RTF_HTML
			// 
			this.caltarixEditor_RTF_HTML.CALTARIX_Alterado = true;
			this.caltarixEditor_RTF_HTML.CALTARIX_HTML = "<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.0//EN\" \"http://www.w3.org/TR/REC-html4" +
    "0/strict.dtd\">\r\n<html><head><meta name=\"qrichtext\" content\r\n =\"1\" /><style type=" +
    "\"text/css\">\r\n\r\np, li { white-space: pre-wrap; }\r\n</style></head><body st\r\nyle=" +
    "\" fo\r\nnt-family:\'MS Shell Dlg\'; font-size:8.25pt; font-weight:400; font-style:n" +
    "orma\r\nl;\">\r\n<p style=\"-qt-para\r\ngraph-type:empty; margin-top:0px; margin-bot" +
    "tom:0px; ma\r\nrgin-left:0px; margin-right:0px; -qt-block-indent:0; text-indent:0px" +
    "; fo\r\nnt-size:11pt;\"><br /></p>\r\n<p s\r\ntyle=\"-qt-paragraph-type:empty; margin-" +
    "top:0px; \r\nmargin-bottom:0px; margin-left:0px; margin-right:0px; -qt-block-indent" +
    ":\r\n0; text-indent:0px; font-size:11pt;\"><br /></p></body></html>\r\n";
			this.caltarixEditor_RTF_HTML.CALTARIX_Texto = "";
			this.caltarixEditor_RTF_HTML.Location = new System.Drawing.Point(5, 5);
			this.caltarixEditor_RTF_HTML.Name = "caltarixEditor_RTF_HTML";
			this.caltarixEditor_RTF_HTML.Size = new System.Drawing.Size(1094, 553);
			this.caltarixEditor_RTF_HTML.TabIndex = 2;
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.caltarixEditor_RTF_HTML);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(1104, 563);
			this.layoutControl_Principal.TabIndex = 3;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.Root.Size = new System.Drawing.Size(1104, 563);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.caltarixEditor_RTF_HTML;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(1098, 557);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// frmEditor_HTML
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1104, 745);
			this.Controls.Add(this.layoutControl_Principal);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Name = "frmEditor_HTML";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "frmEditor_HTML";
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		
		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private BriveVan.Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML caltarixEditor_RTF_HTML;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar_Revisao;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar_Fechar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
	}
}
