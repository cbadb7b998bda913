namespace BriveVan.Componentes.Filtros
{
    partial class CALTARIXFiltro_Familia_searchLookUpEdit
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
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
            simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Filtro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            simpleButton_Todas.Name = "simpleButton_Todas";
            simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            simpleButton_Todas.TabIndex = 1;
            simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ((DevExpress.XtraEditors.Repository.RepositoryItem)searchLookUpEdit_Filtro.Properties).NullText = "[Todas]";
            searchLookUpEdit_Filtro.Properties.View = searchLookUpEdit1View;
            searchLookUpEdit_Filtro.Size = new System.Drawing.Size(289, 20);
            searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn3, gridColumn1 });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Código";
            gridColumn3.FieldName = "Codigo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            gridColumn3.Width = 80;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Nome";
            gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn1.FieldName = "Nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 297;
            // 
            // CALTARIXFiltro_Familia_searchLookUpEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(searchLookUpEdit_Filtro);
            Controls.Add(simpleButton_Todas);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "CALTARIXFiltro_Familia_searchLookUpEdit";
            Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Filtro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ResumeLayout(false);
        }
    }
}
