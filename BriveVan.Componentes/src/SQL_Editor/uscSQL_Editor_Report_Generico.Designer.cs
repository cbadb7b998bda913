namespace BriveVan.Componentes.SQL_Editor {
  partial class uscSQL_Editor_Report_Generico {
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

    #region { Component Designer generated code }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.gridControl_Report = new DevExpress.XtraGrid.GridControl();
            this.gridView_Report = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.uscSQL_Editor_OpcoesGrid = new BriveVan.Componentes.SQL_Editor.uscSQL_Editor_OpcoesGrid();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Report
            // 
            this.gridControl_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Report.Location = new System.Drawing.Point(0, 31);
            this.gridControl_Report.MainView = this.gridView_Report;
            this.gridControl_Report.Name = "gridControl_Report";
            this.gridControl_Report.Size = new System.Drawing.Size(517, 323);
            this.gridControl_Report.TabIndex = 0;
            this.gridControl_Report.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Report});
            // 
            // gridView_Report
            // 
            this.gridView_Report.GridControl = this.gridControl_Report;
            this.gridView_Report.Name = "gridView_Report";
            this.gridView_Report.OptionsView.ColumnAutoWidth = false;
            // 
            // uscSQL_Editor_OpcoesGrid
            // 
            this.uscSQL_Editor_OpcoesGrid.CALTARIX_GridView = null;
            this.uscSQL_Editor_OpcoesGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscSQL_Editor_OpcoesGrid.Location = new System.Drawing.Point(0, 0);
            this.uscSQL_Editor_OpcoesGrid.Name = "uscSQL_Editor_OpcoesGrid";
            this.uscSQL_Editor_OpcoesGrid.Size = new System.Drawing.Size(517, 31);
            this.uscSQL_Editor_OpcoesGrid.TabIndex = 1;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Info.Location = new System.Drawing.Point(0, 354);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(63, 13);
            this.labelControl_Info.TabIndex = 2;
            this.labelControl_Info.Text = "labelControl1";
            // 
            // uscSQL_Editor_Report_Generico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Report);
            this.Controls.Add(this.uscSQL_Editor_OpcoesGrid);
            this.Controls.Add(this.labelControl_Info);
            this.Name = "uscSQL_Editor_Report_Generico";
            this.Size = new System.Drawing.Size(517, 367);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Report)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraGrid.GridControl gridControl_Report;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Report;
    private BriveVan.Componentes.SQL_Editor.uscSQL_Editor_OpcoesGrid uscSQL_Editor_OpcoesGrid;
    private DevExpress.XtraEditors.LabelControl labelControl_Info;
  }
}
