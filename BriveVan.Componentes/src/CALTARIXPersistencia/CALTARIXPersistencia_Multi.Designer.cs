namespace BriveVan.Componentes.CALTARIXPersistencia
{
    partial class CALTARIXPersistencia_Multi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPersistencia_Multi));
            this.comboBoxEdit_Combo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixPesistencia_Simples_Persistencia = new CALTARIXPersistencia_Single();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Combo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Combo
            // 
            this.comboBoxEdit_Combo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Combo.Location = new System.Drawing.Point(0, 23);
            this.comboBoxEdit_Combo.Name = "comboBoxEdit_Combo";
            this.comboBoxEdit_Combo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Combo.Size = new System.Drawing.Size(588, 20);
            this.comboBoxEdit_Combo.TabIndex = 1;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton_Remover.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover.Location = new System.Drawing.Point(591, 23);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(26, 20);
            this.simpleButton_Remover.TabIndex = 2;
            // 
            // caltarixPesistencia_Simples_Persistencia
            // 
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Auto_Tab = true;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Chave_Primaria = "";
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo = "";
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_MaxLength = 0;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_Size = 8;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Completar_Zeros = true;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Descricao = "";
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Permitir_F3 = true;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_ReadOnly = false;
            this.caltarixPesistencia_Simples_Persistencia.Dock = System.Windows.Forms.DockStyle.Top;
            this.caltarixPesistencia_Simples_Persistencia.Location = new System.Drawing.Point(0, 0);
            this.caltarixPesistencia_Simples_Persistencia.Name = "caltarixPesistencia_Simples_Persistencia";
            this.caltarixPesistencia_Simples_Persistencia.Size = new System.Drawing.Size(617, 20);
            this.caltarixPesistencia_Simples_Persistencia.TabIndex = 0;
            // 
            // CALTARIXPersistencia_Multi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Remover);
            this.Controls.Add(this.comboBoxEdit_Combo);
            this.Controls.Add(this.caltarixPesistencia_Simples_Persistencia);
            this.Name = "CALTARIXPersistencia_Multi";
            this.Size = new System.Drawing.Size(617, 74);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Combo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIXPersistencia_Single caltarixPesistencia_Simples_Persistencia;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Combo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
    }
}
