namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    partial class frmFicha_Circulante_Print_Sequencia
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Sequencia = new DevExpress.XtraGrid.GridControl();
            gridView_Sequencia = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sequencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sequencia).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Sequencia
            // 
            gridControl_Sequencia.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Sequencia.Location = new System.Drawing.Point(0, 0);
            gridControl_Sequencia.MainView = gridView_Sequencia;
            gridControl_Sequencia.Name = "gridControl_Sequencia";
            gridControl_Sequencia.Size = new System.Drawing.Size(320, 197);
            gridControl_Sequencia.TabIndex = 0;
            gridControl_Sequencia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sequencia });
            // 
            // gridView_Sequencia
            // 
            gridView_Sequencia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            gridView_Sequencia.GridControl = gridControl_Sequencia;
            gridView_Sequencia.Name = "gridView_Sequencia";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Sequencia";
            gridColumn1.FieldName = "Sequencia";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "flcr_sequencia";
            gridColumn2.FieldName = "flcr_sequencia";
            gridColumn2.Name = "gridColumn2";
            // 
            // frmFicha_Circulante_Print_Sequencia
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(320, 197);
            Controls.Add(gridControl_Sequencia);
            Name = "frmFicha_Circulante_Print_Sequencia";
            Text = "Selecionar Sequencias";
            ((System.ComponentModel.ISupportInitialize)gridControl_Sequencia).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sequencia).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Sequencia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
