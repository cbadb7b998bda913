namespace BriveVan.Qualidade.Modelos
{
    partial class frmVisualizador_Modelo_Numero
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
            this.textEdit_Modelo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Modelo
            // 
            this.textEdit_Modelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Modelo.EditValue = "";
            this.textEdit_Modelo.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Modelo.Name = "textEdit_Modelo";
            this.textEdit_Modelo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Modelo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Modelo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Modelo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Modelo.Properties.AutoHeight = false;
            this.textEdit_Modelo.Size = new System.Drawing.Size(411, 73);
            this.textEdit_Modelo.TabIndex = 0;
            // 
            // frmVisualizador_Modelo_Numero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 73);
            this.Controls.Add(this.textEdit_Modelo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmVisualizador_Modelo_Numero";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informe o Número do Modelo";
            this.Load += new System.EventHandler(this.frmVisualizador_Modelo_Numero_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEdit_Modelo;
    }
}
