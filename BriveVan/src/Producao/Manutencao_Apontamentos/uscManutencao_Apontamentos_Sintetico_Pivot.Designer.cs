namespace BriveVan.Producao.Manutencao_Apontamentos
{
    partial class uscManutencao_Apontamentos_Sintetico_Pivot
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixPivotTable_Consulta_Pivot = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // caltarixPivotTable_Consulta_Pivot
            // 
            this.caltarixPivotTable_Consulta_Pivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable_Consulta_Pivot.Location = new System.Drawing.Point(0, 101);
            this.caltarixPivotTable_Consulta_Pivot.Name = "caltarixPivotTable_Consulta_Pivot";
            this.caltarixPivotTable_Consulta_Pivot.Size = new System.Drawing.Size(928, 471);
            this.caltarixPivotTable_Consulta_Pivot.TabIndex = 10;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(928, 101);
            this.xtraUserControl_Filtros.TabIndex = 9;
            // 
            // uscManutencao_Apontamentos_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable_Consulta_Pivot);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Apontamentos_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(928, 572);
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable_Consulta_Pivot;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
    }
}
