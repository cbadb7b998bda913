namespace BriveVan.Financeiro.Controle_Credito {
    partial class frmControle_Credito_Cliente {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_Cliente = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Modo = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Selecione = new DevExpress.XtraEditors.LabelControl();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cliente)).BeginInit();
            this.panelControl_Cliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Modo.Properties)).BeginInit();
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
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 596);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            // 
            // panelControl_Cliente
            // 
            this.panelControl_Cliente.Controls.Add(this.caltarixFiltro_Cliente);
            this.panelControl_Cliente.Controls.Add(this.labelControl_Cliente);
            this.panelControl_Cliente.Controls.Add(this.radioGroup_Modo);
            this.panelControl_Cliente.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Cliente.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Cliente.Name = "panelControl_Cliente";
            this.panelControl_Cliente.Size = new System.Drawing.Size(1100, 40);
            this.panelControl_Cliente.TabIndex = 0;
            // 
            // caltarixFiltro_Cliente
            // 
            this.caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(408, 10);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Cliente.TabIndex = 2;
            // 
            // labelControl_Cliente
            // 
            this.labelControl_Cliente.Location = new System.Drawing.Point(364, 13);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Cliente.TabIndex = 1;
            this.labelControl_Cliente.Text = "Cliente:";
            // 
            // radioGroup_Modo
            // 
            this.radioGroup_Modo.Location = new System.Drawing.Point(8, 8);
            this.radioGroup_Modo.Name = "radioGroup_Modo";
            this.radioGroup_Modo.Properties.Columns = 2;
            this.radioGroup_Modo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Modo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Cliente específico"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Padrão para os novos clientes")});
            this.radioGroup_Modo.Size = new System.Drawing.Size(340, 24);
            this.radioGroup_Modo.TabIndex = 0;
            // 
            // labelControl_Selecione
            // 
            this.labelControl_Selecione.Appearance.Options.UseTextOptions = true;
            this.labelControl_Selecione.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Selecione.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Selecione.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Selecione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Selecione.Location = new System.Drawing.Point(0, 198);
            this.labelControl_Selecione.Name = "labelControl_Selecione";
            this.labelControl_Selecione.Size = new System.Drawing.Size(1100, 398);
            this.labelControl_Selecione.TabIndex = 1;
            this.labelControl_Selecione.Text = "Selecione um cliente para ver e alterar o crédito dele, ou escolha o padrão para o" +
                "s novos clientes.";
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 198);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 398);
            this.caltarixMenu_Navegacao.TabIndex = 2;
            // 
            // frmControle_Credito_Cliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 620);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.labelControl_Selecione);
            this.Controls.Add(this.panelControl_Cliente);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmControle_Credito_Cliente";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Controle de Crédito do Cliente";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cliente)).EndInit();
            this.panelControl_Cliente.ResumeLayout(false);
            this.panelControl_Cliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Modo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Cliente;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Modo;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Selecione;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    }
}
