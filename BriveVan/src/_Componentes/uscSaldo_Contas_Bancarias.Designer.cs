namespace BriveVan._Componentes
{
    partial class uscSaldo_Contas_Bancarias
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl gridControl_Saldos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Saldos;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Refresh;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Aguarde;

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
            this.gridControl_Saldos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Saldos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.backgroundWorker_Refresh = new System.ComponentModel.BackgroundWorker();
            this.progressPanel_Aguarde = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Saldos
            // 
            this.gridControl_Saldos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Saldos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Saldos.MainView = this.gridView_Saldos;
            this.gridControl_Saldos.Name = "gridControl_Saldos";
            this.gridControl_Saldos.Size = new System.Drawing.Size(604, 334);
            this.gridControl_Saldos.TabIndex = 0;
            this.gridControl_Saldos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Saldos});
            // 
            // gridView_Saldos
            // 
            this.gridView_Saldos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Saldos.GridControl = this.gridControl_Saldos;
            this.gridView_Saldos.Name = "gridView_Saldos";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Banco";
            this.gridColumn1.FieldName = "Banco";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 371;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Agência";
            this.gridColumn2.FieldName = "Agencia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Conta";
            this.gridColumn3.FieldName = "Conta";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 70;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Saldo";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Saldo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Saldo", "{0:C2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 90;
            // 
            // progressPanel_Aguarde
            // 
            this.progressPanel_Aguarde.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Aguarde.Appearance.Options.UseBackColor = true;
            this.progressPanel_Aguarde.BarAnimationElementThickness = 2;
            this.progressPanel_Aguarde.Caption = "Por Favor, aguarde...";
            this.progressPanel_Aguarde.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Aguarde.Description = "Carregando...";
            this.progressPanel_Aguarde.Location = new System.Drawing.Point(179, 134);
            this.progressPanel_Aguarde.Name = "progressPanel_Aguarde";
            this.progressPanel_Aguarde.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Aguarde.TabIndex = 3;
            this.progressPanel_Aguarde.Text = "progressPanel1";
            this.progressPanel_Aguarde.Visible = false;
            this.progressPanel_Aguarde.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // uscSaldo_Contas_Bancarias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel_Aguarde);
            this.Controls.Add(this.gridControl_Saldos);
            this.Name = "uscSaldo_Contas_Bancarias";
            this.Size = new System.Drawing.Size(604, 334);
            this.Load += new System.EventHandler(this.uscSaldo_Contas_Bancarias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
