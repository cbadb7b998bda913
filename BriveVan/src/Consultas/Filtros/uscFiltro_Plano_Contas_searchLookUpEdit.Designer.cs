namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Plano_Contas_searchLookUpEdit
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
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Plano_Contas = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Plano_Contas.Properties)).BeginInit();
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
            // searchLookUpEdit_Plano_Contas
            // 
            this.searchLookUpEdit_Plano_Contas.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Plano_Contas.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Plano_Contas.Name = "searchLookUpEdit_Plano_Contas";
            this.searchLookUpEdit_Plano_Contas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Plano_Contas.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Plano_Contas.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Plano_Contas.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Plano_Contas.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Grupo";
            this.gridColumn1.FieldName = "cfgr_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Conta";
            this.gridColumn2.FieldName = "cafl_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // uscFiltro_Plano_Contas_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Plano_Contas);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Plano_Contas_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Filial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Plano_Contas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Plano_Contas;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
