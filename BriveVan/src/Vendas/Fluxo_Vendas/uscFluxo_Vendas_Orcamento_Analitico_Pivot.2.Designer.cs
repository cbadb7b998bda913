namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class uscFluxo_Vendas_Orcamento_Analitico_Pivot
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 132);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 429);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // xtraUserControl_Filtro
            // 
            this.xtraUserControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            this.xtraUserControl_Filtro.Size = new System.Drawing.Size(885, 132);
            this.xtraUserControl_Filtro.TabIndex = 10;
            // 
            // uscFluxo_Vendas_Orcamento_Analitico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Controls.Add(this.xtraUserControl_Filtro);
            this.Name = "uscFluxo_Vendas_Orcamento_Analitico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }

        #endregion

        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;
    }
}
