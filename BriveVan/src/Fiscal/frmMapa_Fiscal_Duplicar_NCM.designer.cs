namespace BriveVan.Fiscal
{
    partial class frmMapa_Fiscal_Duplicar_NCM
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
            this.listBoxControl_NCM = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_NCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControl_NCM
            // 
            this.listBoxControl_NCM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxControl_NCM.Location = new System.Drawing.Point(10, 40);
            this.listBoxControl_NCM.Name = "listBoxControl_NCM";
            this.listBoxControl_NCM.Size = new System.Drawing.Size(205, 342);
            this.listBoxControl_NCM.TabIndex = 0;
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(43, 392);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Salvar.TabIndex = 22;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(163, 392);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Fechar.TabIndex = 23;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // textEdit_NCM
            // 
            this.textEdit_NCM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_NCM.Location = new System.Drawing.Point(10, 14);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Size = new System.Drawing.Size(265, 20);
            this.textEdit_NCM.TabIndex = 0;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.Location = new System.Drawing.Point(222, 40);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(55, 41);
            this.simpleButton_Remover.TabIndex = 25;
            // 
            // frmMapa_Fiscal_Duplicar_NCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 438);
            this.ControlBox = false;
            this.Controls.Add(this.simpleButton_Remover);
            this.Controls.Add(this.textEdit_NCM);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.listBoxControl_NCM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMapa_Fiscal_Duplicar_NCM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapa Fiscal - Duplicar para NCM";
            this.Load += new System.EventHandler(this.frmMapa_Fiscal_Duplicar_NCM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_NCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
