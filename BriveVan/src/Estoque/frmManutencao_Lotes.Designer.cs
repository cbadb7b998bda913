namespace BriveVan.Estoque
{
    partial class frmManutencao_Lotes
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
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Modo_Inventario = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Entrada_Saida_Mov_Com = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Entrada_Saida_Mov_Sem = new DevExpress.XtraBars.Navigation.AccordionControlElement();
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
            this.ribbon_Principal.MaxItemId = 6;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(988, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Lotes";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 452);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(988, 31);
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 143);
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
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(988, 309);
            this.splitContainerControl_Principal.SplitterPosition = 149;
            this.splitContainerControl_Principal.TabIndex = 18;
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
            this.accordionControl_Menu.Size = new System.Drawing.Size(149, 309);
            this.accordionControl_Menu.TabIndex = 0;
            this.accordionControl_Menu.Text = "accordionControl1";
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Modo_Inventario});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Inventário";
            // 
            // accordionControlElement_Modo_Inventario
            // 
            this.accordionControlElement_Modo_Inventario.Name = "accordionControlElement_Modo_Inventario";
            this.accordionControlElement_Modo_Inventario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Modo_Inventario.Text = "Modo Inventário";
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Entrada_Saida_Mov_Com,
            this.accordionControlElement_Entrada_Saida_Mov_Sem});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "Entrada e Saída";
            // 
            // accordionControlElement_Entrada_Saida_Mov_Com
            // 
            this.accordionControlElement_Entrada_Saida_Mov_Com.Name = "accordionControlElement_Entrada_Saida_Mov_Com";
            this.accordionControlElement_Entrada_Saida_Mov_Com.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Entrada_Saida_Mov_Com.Text = "Com Movimento de Estoque";
            // 
            // accordionControlElement_Entrada_Saida_Mov_Sem
            // 
            this.accordionControlElement_Entrada_Saida_Mov_Sem.Name = "accordionControlElement_Entrada_Saida_Mov_Sem";
            this.accordionControlElement_Entrada_Saida_Mov_Sem.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Entrada_Saida_Mov_Sem.Text = "Sem Movimento de Estoque";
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
            this.groupControl_Main.Size = new System.Drawing.Size(834, 309);
            this.groupControl_Main.TabIndex = 35;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(2, 20);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(830, 287);
            this.panelControl_Main.TabIndex = 6;
            // 
            // frmManutencao_Lotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 483);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Lotes";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Lotes";
            this.Load += new System.EventHandler(this.frmManutencao_Lotes_Load);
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
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Modo_Inventario;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Entrada_Saida_Mov_Com;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Entrada_Saida_Mov_Sem;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
    }
}
