namespace BriveVan._Especifico.Temp
{
    partial class frmImportador
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Pagar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pagar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Fluxo_Pagar = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Importar_Pagar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Receber = new DevExpress.XtraGrid.GridControl();
            this.gridView_Receber = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Fluxo_Receber = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Importar_Receber = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pagar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pagar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Pagar.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Receber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Receber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Receber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1192, 601);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Pagar);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1190, 576);
            this.xtraTabPage1.Text = "Pagar";
            // 
            // gridControl_Pagar
            // 
            this.gridControl_Pagar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pagar.Location = new System.Drawing.Point(0, 50);
            this.gridControl_Pagar.MainView = this.gridView_Pagar;
            this.gridControl_Pagar.Name = "gridControl_Pagar";
            this.gridControl_Pagar.Size = new System.Drawing.Size(1190, 526);
            this.gridControl_Pagar.TabIndex = 0;
            this.gridControl_Pagar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pagar});
            // 
            // gridView_Pagar
            // 
            this.gridView_Pagar.GridControl = this.gridControl_Pagar;
            this.gridView_Pagar.Name = "gridView_Pagar";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textEdit_Fluxo_Pagar);
            this.panelControl1.Controls.Add(this.simpleButton_Importar_Pagar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1190, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(134, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Conta Fluxo";
            // 
            // textEdit_Fluxo_Pagar
            // 
            this.textEdit_Fluxo_Pagar.EditValue = "0002";
            this.textEdit_Fluxo_Pagar.Location = new System.Drawing.Point(134, 24);
            this.textEdit_Fluxo_Pagar.Name = "textEdit_Fluxo_Pagar";
            this.textEdit_Fluxo_Pagar.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Fluxo_Pagar.TabIndex = 1;
            // 
            // simpleButton_Importar_Pagar
            // 
            this.simpleButton_Importar_Pagar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar_Pagar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Importar_Pagar.Name = "simpleButton_Importar_Pagar";
            this.simpleButton_Importar_Pagar.Size = new System.Drawing.Size(125, 46);
            this.simpleButton_Importar_Pagar.TabIndex = 0;
            this.simpleButton_Importar_Pagar.Text = "Importar";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl_Receber);
            this.xtraTabPage2.Controls.Add(this.panelControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1190, 576);
            this.xtraTabPage2.Text = "Receber";
            // 
            // gridControl_Receber
            // 
            this.gridControl_Receber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Receber.Location = new System.Drawing.Point(0, 50);
            this.gridControl_Receber.MainView = this.gridView_Receber;
            this.gridControl_Receber.Name = "gridControl_Receber";
            this.gridControl_Receber.Size = new System.Drawing.Size(1190, 526);
            this.gridControl_Receber.TabIndex = 0;
            this.gridControl_Receber.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Receber});
            // 
            // gridView_Receber
            // 
            this.gridView_Receber.GridControl = this.gridControl_Receber;
            this.gridView_Receber.Name = "gridView_Receber";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.textEdit_Fluxo_Receber);
            this.panelControl2.Controls.Add(this.simpleButton_Importar_Receber);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1190, 50);
            this.panelControl2.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(133, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Conta Fluxo";
            // 
            // textEdit_Fluxo_Receber
            // 
            this.textEdit_Fluxo_Receber.EditValue = "0001";
            this.textEdit_Fluxo_Receber.Location = new System.Drawing.Point(133, 25);
            this.textEdit_Fluxo_Receber.Name = "textEdit_Fluxo_Receber";
            this.textEdit_Fluxo_Receber.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Fluxo_Receber.TabIndex = 4;
            // 
            // simpleButton_Importar_Receber
            // 
            this.simpleButton_Importar_Receber.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar_Receber.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Importar_Receber.Name = "simpleButton_Importar_Receber";
            this.simpleButton_Importar_Receber.Size = new System.Drawing.Size(125, 46);
            this.simpleButton_Importar_Receber.TabIndex = 3;
            this.simpleButton_Importar_Receber.Text = "Importar";
            // 
            // frmImportador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 601);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "frmImportador";
            this.Text = "Importador Contas a Pagar / Receber";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pagar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pagar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Pagar.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Receber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Receber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Receber.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_Pagar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pagar;
        private DevExpress.XtraGrid.GridControl gridControl_Receber;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Receber;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Pagar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Fluxo_Pagar;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Fluxo_Receber;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Receber;
    }
}
