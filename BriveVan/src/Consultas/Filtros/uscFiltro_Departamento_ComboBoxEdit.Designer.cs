namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Departamento_ComboBoxEdit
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
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Departamento = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Departamento.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
            this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Procurar.TabIndex = 1;
            this.simpleButton_Procurar.Text = "Procurar";
            this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
            this.simpleButton_Procurar.Visible = false;
            // 
            // comboBoxEdit_Departamento
            // 
            this.comboBoxEdit_Departamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Departamento.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Departamento.Name = "comboBoxEdit_Departamento";
            this.comboBoxEdit_Departamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Departamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Departamento.Size = new System.Drawing.Size(279, 20);
            this.comboBoxEdit_Departamento.TabIndex = 3;
            // 
            // uscFiltro_Departamento_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Departamento);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Departamento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(351, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Departamento.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Departamento;
    }
}
