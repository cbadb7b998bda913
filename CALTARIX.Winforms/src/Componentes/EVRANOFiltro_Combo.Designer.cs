namespace CALTARIX.Winforms.Componentes {
    partial class EVRANOFiltro_Combo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.comboBoxEdit_Filtro = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filtro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Filtro
            // 
            this.comboBoxEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Filtro.Name = "comboBoxEdit_Filtro";
            this.comboBoxEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Filtro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Filtro.Size = new System.Drawing.Size(336, 20);
            this.comboBoxEdit_Filtro.TabIndex = 5;
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Procurar.Location = new System.Drawing.Point(336, 0);
            this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(27, 160);
            this.simpleButton_Procurar.TabIndex = 4;
            this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
            this.simpleButton_Procurar.Visible = false;
            // 
            // EVRANOFiltro_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Filtro);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Name = "EVRANOFiltro_Combo";
            this.Size = new System.Drawing.Size(363, 160);
            this.Load += new System.EventHandler(this.EVRANOFiltro_Combo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filtro.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit 
            comboBoxEdit_Filtro;
        private DevExpress.XtraEditors.SimpleButton 
            simpleButton_Procurar;
    }
}
