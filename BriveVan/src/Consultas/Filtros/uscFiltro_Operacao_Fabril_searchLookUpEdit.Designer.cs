namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Operacao_Fabril_searchLookUpEdit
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
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.uscFiltro_Operacao_Fabril = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uscFiltro_Operacao_Fabril.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // uscFiltro_Operacao_Fabril
            // 
            this.uscFiltro_Operacao_Fabril.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscFiltro_Operacao_Fabril.Location = new System.Drawing.Point(0, 0);
            this.uscFiltro_Operacao_Fabril.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Operacao_Fabril.Name = "uscFiltro_Operacao_Fabril";
            this.uscFiltro_Operacao_Fabril.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uscFiltro_Operacao_Fabril.Properties.NullText = "[Todas]";
            this.uscFiltro_Operacao_Fabril.Properties.View = this.searchLookUpEdit1View;
            this.uscFiltro_Operacao_Fabril.Size = new System.Drawing.Size(289, 20);
            this.uscFiltro_Operacao_Fabril.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Classificação";
            this.gridColumn4.FieldName = "oper_classification";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 295;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Operação";
            this.gridColumn1.FieldName = "oper_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 783;
            // 
            // uscFiltro_Operacao_Fabril_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uscFiltro_Operacao_Fabril);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Operacao_Fabril_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Filial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uscFiltro_Operacao_Fabril.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit uscFiltro_Operacao_Fabril;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
