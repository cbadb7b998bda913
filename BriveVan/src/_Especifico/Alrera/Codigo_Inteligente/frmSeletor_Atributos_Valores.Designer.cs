namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    partial class frmSeletor_Atributos_Valores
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
            this.gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            this.gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Operador = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operador.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Valores
            // 
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(0, 41);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(770, 475);
            this.gridControl_Valores.TabIndex = 0;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Valores});
            // 
            // gridView_Valores
            // 
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1});
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            this.gridView_Valores.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Valor";
            this.gridColumn2.FieldName = "scatv_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "scatv_id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // radioGroup_Operador
            // 
            this.radioGroup_Operador.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Operador.EditValue = "EQUAL";
            this.radioGroup_Operador.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Operador.Name = "radioGroup_Operador";
            this.radioGroup_Operador.Properties.Columns = 2;
            this.radioGroup_Operador.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EQUAL", "É IGUAL a:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NOT_EQUAL", "É DIFERENTE de:")});
            this.radioGroup_Operador.Size = new System.Drawing.Size(770, 41);
            this.radioGroup_Operador.TabIndex = 1;
            // 
            // frmSeletor_Atributos_Valores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 516);
            this.Controls.Add(this.gridControl_Valores);
            this.Controls.Add(this.radioGroup_Operador);
            this.Name = "frmSeletor_Atributos_Valores";
            this.Text = "Valores de Atributo";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operador.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Operador;
    }
}
