namespace BriveVan.Consultas.Filtros
{
    partial class uscRatear_Centro_Custo_ComboBoxEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscRatear_Centro_Custo_ComboBoxEdit));
            this.simpleButton_Ratear = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Centro_Custo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Centro_Custo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Ratear
            // 
            this.simpleButton_Ratear.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Ratear.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ratear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Ratear.ImageOptions.SvgImage")));
            this.simpleButton_Ratear.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Ratear.Location = new System.Drawing.Point(323, 0);
            this.simpleButton_Ratear.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Ratear.Name = "simpleButton_Ratear";
            this.simpleButton_Ratear.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Ratear.TabIndex = 1;
            this.simpleButton_Ratear.Text = "Ratear";
            this.simpleButton_Ratear.ToolTip = "Procurar Tipos de Movimento";
            // 
            // comboBoxEdit_Centro_Custo
            // 
            this.comboBoxEdit_Centro_Custo.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Centro_Custo.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Centro_Custo.Name = "comboBoxEdit_Centro_Custo";
            this.comboBoxEdit_Centro_Custo.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Centro_Custo.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Centro_Custo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Centro_Custo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Centro_Custo.Size = new System.Drawing.Size(323, 20);
            this.comboBoxEdit_Centro_Custo.TabIndex = 3;
            // 
            // uscRatear_Centro_Custo_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Centro_Custo);
            this.Controls.Add(this.simpleButton_Ratear);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscRatear_Centro_Custo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(395, 75);
            this.Load += new System.EventHandler(this.uscRatear_Centro_Custo_ComboBoxEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Centro_Custo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Ratear;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Centro_Custo;
    }
}
