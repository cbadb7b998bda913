namespace BriveVan.Componentes.Filtros
{
    partial class CALTARIXFiltro_Usuario_searchLookUpEdit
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
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(311, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(311, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Usuário";
            this.gridColumn4.FieldName = "cuse_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 275;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Colaborador Vinculado";
            this.gridColumn1.FieldName = "empl_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 586;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "ID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Width = 217;
            // 
            // CALTARIXFiltro_Usuario_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Usuario_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
