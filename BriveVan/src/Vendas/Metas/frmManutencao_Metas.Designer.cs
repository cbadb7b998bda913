namespace BriveVan.Vendas.Metas
{
    partial class frmManutencao_Metas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Meta;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Definir;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Metas;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Metas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Meta_Venda_Cliente;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Meta_Reunioes_Vendedores;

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
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Definir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Meta = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Metas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            this.accordionControl_Metas = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Meta_Venda_Cliente = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Meta_Reunioes_Vendedores = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Metas)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Definir,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Meta});
            this.ribbon_Principal.Size = new System.Drawing.Size(921, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Definir
            // 
            this.barButtonItem_Definir.Caption = "Definir Meta";
            this.barButtonItem_Definir.Id = 1;
            this.barButtonItem_Definir.Name = "barButtonItem_Definir";
            // 
            // ribbonPage_Meta
            // 
            this.ribbonPage_Meta.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Meta.Name = "ribbonPage_Meta";
            this.ribbonPage_Meta.Text = "Metas";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Definir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 474);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(921, 24);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelControl1);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxEdit_Metas);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 158);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(921, 46);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Esquema de Meta:";
            // 
            // comboBoxEdit_Metas
            // 
            this.comboBoxEdit_Metas.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEdit_Metas.MenuManager = this.ribbon_Principal;
            this.comboBoxEdit_Metas.Name = "comboBoxEdit_Metas";
            this.comboBoxEdit_Metas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Metas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Metas.Size = new System.Drawing.Size(391, 20);
            this.comboBoxEdit_Metas.TabIndex = 1;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(137, 204);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(784, 270);
            this.panelControl_Main.TabIndex = 3;
            // 
            // accordionControl_Metas
            // 
            this.accordionControl_Metas.AllowItemSelection = true;
            this.accordionControl_Metas.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControl_Metas.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Metas.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl_Metas.Enabled = false;
            this.accordionControl_Metas.Location = new System.Drawing.Point(0, 204);
            this.accordionControl_Metas.Name = "accordionControl_Metas";
            this.accordionControl_Metas.Size = new System.Drawing.Size(137, 270);
            this.accordionControl_Metas.TabIndex = 6;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Meta_Venda_Cliente,
            this.accordionControlElement_Meta_Reunioes_Vendedores});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Meta";
            // 
            // accordionControlElement_Meta_Venda_Cliente
            // 
            this.accordionControlElement_Meta_Venda_Cliente.Name = "accordionControlElement_Meta_Venda_Cliente";
            this.accordionControlElement_Meta_Venda_Cliente.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Meta_Venda_Cliente.Text = "Por Cliente";
            // 
            // accordionControlElement_Meta_Reunioes_Vendedores
            // 
            this.accordionControlElement_Meta_Reunioes_Vendedores.Name = "accordionControlElement_Meta_Reunioes_Vendedores";
            this.accordionControlElement_Meta_Reunioes_Vendedores.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Meta_Reunioes_Vendedores.Text = "Reuniões Diárias";
            // 
            // frmManutencao_Metas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 498);
            this.Controls.Add(this.panelControl_Main);
            this.Controls.Add(this.accordionControl_Metas);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Metas";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Metas";
            this.Load += new System.EventHandler(this.frmManutencao_Metas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Metas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
