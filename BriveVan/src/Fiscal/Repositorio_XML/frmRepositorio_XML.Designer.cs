namespace BriveVan.Fiscal.Repositorio_XML
{
    partial class frmRepositorio_XML
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary> 
        ///// Limpar os recursos que estão sendo usados.
        ///// </summary>
        ///// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Grupo_Repositio = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_NF_Terceiros = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_NF_Proprias = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Inutilizacoes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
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
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(894, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 426);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(894, 31);
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 143);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.accordionControl_Menu);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.groupControl_Main);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(894, 283);
            this.splitContainerControl_Principal.SplitterPosition = 143;
            this.splitContainerControl_Principal.TabIndex = 3;
            this.splitContainerControl_Principal.Text = "splitContainerControl1";
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.AllowItemSelection = true;
            this.accordionControl_Menu.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Grupo_Repositio});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 0);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.Size = new System.Drawing.Size(143, 283);
            this.accordionControl_Menu.TabIndex = 0;
            this.accordionControl_Menu.Text = "accordionControl1";
            // 
            // accordionControlElement_Grupo_Repositio
            // 
            this.accordionControlElement_Grupo_Repositio.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_NF_Terceiros,
            this.accordionControlElement_NF_Proprias,
            this.accordionControlElement_Inutilizacoes});
            this.accordionControlElement_Grupo_Repositio.Expanded = true;
            this.accordionControlElement_Grupo_Repositio.Name = "accordionControlElement_Grupo_Repositio";
            this.accordionControlElement_Grupo_Repositio.Text = "Repositório";
            // 
            // accordionControlElement_NF_Terceiros
            // 
            this.accordionControlElement_NF_Terceiros.Name = "accordionControlElement_NF_Terceiros";
            this.accordionControlElement_NF_Terceiros.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_NF_Terceiros.Text = "Notas Fiscais de Terceiros";
            // 
            // accordionControlElement_NF_Proprias
            // 
            this.accordionControlElement_NF_Proprias.Name = "accordionControlElement_NF_Proprias";
            this.accordionControlElement_NF_Proprias.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_NF_Proprias.Text = "Notas Fiscais Próprias";
            // 
            // accordionControlElement_Inutilizacoes
            // 
            this.accordionControlElement_Inutilizacoes.Name = "accordionControlElement_Inutilizacoes";
            this.accordionControlElement_Inutilizacoes.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Inutilizacoes.Text = "Inutilizações";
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
            this.groupControl_Main.Size = new System.Drawing.Size(746, 283);
            this.groupControl_Main.TabIndex = 35;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(2, 20);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(742, 261);
            this.panelControl_Main.TabIndex = 6;
            // 
            // frmRepositorio_XML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 457);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmRepositorio_XML";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Repositorio de XML";
            this.Load += new System.EventHandler(this.frmRepositorio_XML_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            this.groupControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Grupo_Repositio;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_NF_Terceiros;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_NF_Proprias;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Inutilizacoes;
    }
}
