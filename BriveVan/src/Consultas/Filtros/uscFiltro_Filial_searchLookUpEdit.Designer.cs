namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Filial_searchLookUpEdit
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
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filial = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // searchLookUpEdit_Filial
            // 
            this.searchLookUpEdit_Filial.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filial.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.searchLookUpEdit_Filial.Name = "searchLookUpEdit_Filial";
            this.searchLookUpEdit_Filial.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.searchLookUpEdit_Filial.Properties.Appearance.Options.UseBackColor = true;
            this.searchLookUpEdit_Filial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filial.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filial.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filial.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Filial.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Codigo";
            this.gridColumn1.FieldName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Fantasia";
            this.gridColumn2.FieldName = "Fantasia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Razão Social";
            this.gridColumn3.FieldName = "Razao_Social";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CNPJ";
            this.gridColumn4.FieldName = "CNPJ";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // uscFiltro_Filial_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filial);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "uscFiltro_Filial_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Filial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filial;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
