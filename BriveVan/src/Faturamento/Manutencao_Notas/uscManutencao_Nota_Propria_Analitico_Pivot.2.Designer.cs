namespace BriveVan.Faturamento.Manutencao_Notas {
    partial class uscManutencao_Nota_Propria_Analitico_Pivot {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.evranoPivotTable_Consulta_Pivot = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1002, 185);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // evranoPivotTable_Consulta_Pivot
            // 
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = true;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.True;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.False;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = true;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = true;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_LarguraAuto = false;
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Zebrar = true;
            this.evranoPivotTable_Consulta_Pivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPivotTable_Consulta_Pivot.Location = new System.Drawing.Point(0, 185);
            this.evranoPivotTable_Consulta_Pivot.Name = "evranoPivotTable_Consulta_Pivot";
            this.evranoPivotTable_Consulta_Pivot.Size = new System.Drawing.Size(1002, 374);
            this.evranoPivotTable_Consulta_Pivot.TabIndex = 8;
            // 
            // uscManutencao_Nota_Propria_Analitico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPivotTable_Consulta_Pivot);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Nota_Propria_Analitico_Pivot";
            this.Size = new System.Drawing.Size(1002, 559);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;
    }
}
