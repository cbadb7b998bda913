namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Carteira_ComboBoxEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFiltro_Carteira_ComboBoxEdit));
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Carteira = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Procurar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Procurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Procurar.ImageOptions.SvgImage")));
            this.simpleButton_Procurar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
            this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Procurar.TabIndex = 1;
            this.simpleButton_Procurar.Text = "Procurar";
            this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
            this.simpleButton_Procurar.Visible = false;
            // 
            // comboBoxEdit_Carteira
            // 
            this.comboBoxEdit_Carteira.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Carteira.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Carteira.Name = "comboBoxEdit_Carteira";
            this.comboBoxEdit_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Carteira.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Carteira.Size = new System.Drawing.Size(279, 20);
            this.comboBoxEdit_Carteira.TabIndex = 3;
            // 
            // uscFiltro_Carteira_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Carteira);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Carteira_ComboBoxEdit";
            this.Size = new System.Drawing.Size(351, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Carteira;
    }
}
