namespace BriveVan
{
    partial class frmPIN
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
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_PIN_Invalido = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_PIN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            this.groupControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Main
            // 
            this.groupControl_Main.Controls.Add(this.labelControl_PIN_Invalido);
            this.groupControl_Main.Controls.Add(this.textEdit_PIN);
            this.groupControl_Main.Controls.Add(this.labelControl2);
            this.groupControl_Main.Controls.Add(this.labelControl_Mensagem);
            this.groupControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Main.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Main.Name = "groupControl_Main";
            this.groupControl_Main.Size = new System.Drawing.Size(411, 147);
            this.groupControl_Main.TabIndex = 0;
            this.groupControl_Main.Text = "Identificação por PIN";
            // 
            // labelControl_PIN_Invalido
            // 
            this.labelControl_PIN_Invalido.Appearance.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_PIN_Invalido.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl_PIN_Invalido.Appearance.Options.UseFont = true;
            this.labelControl_PIN_Invalido.Appearance.Options.UseForeColor = true;
            this.labelControl_PIN_Invalido.Appearance.Options.UseTextOptions = true;
            this.labelControl_PIN_Invalido.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_PIN_Invalido.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_PIN_Invalido.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_PIN_Invalido.Location = new System.Drawing.Point(2, 115);
            this.labelControl_PIN_Invalido.Name = "labelControl_PIN_Invalido";
            this.labelControl_PIN_Invalido.Size = new System.Drawing.Size(407, 30);
            this.labelControl_PIN_Invalido.TabIndex = 8;
            this.labelControl_PIN_Invalido.Text = "PIN Inválido";
            this.labelControl_PIN_Invalido.Visible = false;
            // 
            // textEdit_PIN
            // 
            this.textEdit_PIN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_PIN.EditValue = "";
            this.textEdit_PIN.Location = new System.Drawing.Point(12, 80);
            this.textEdit_PIN.Name = "textEdit_PIN";
            this.textEdit_PIN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_PIN.Properties.Appearance.Options.UseFont = true;
            this.textEdit_PIN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PIN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_PIN.Properties.Mask.BeepOnError = true;
            this.textEdit_PIN.Properties.Mask.EditMask = "\\d{0,6}";
            this.textEdit_PIN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_PIN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_PIN.Properties.PasswordChar = '●';
            this.textEdit_PIN.Size = new System.Drawing.Size(387, 32);
            this.textEdit_PIN.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(2, 51);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(407, 30);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "ESC para Cancelar";
            // 
            // labelControl_Mensagem
            // 
            this.labelControl_Mensagem.Appearance.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Mensagem.Appearance.Options.UseFont = true;
            this.labelControl_Mensagem.Appearance.Options.UseTextOptions = true;
            this.labelControl_Mensagem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Mensagem.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Mensagem.Location = new System.Drawing.Point(2, 20);
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Size = new System.Drawing.Size(407, 31);
            this.labelControl_Mensagem.TabIndex = 5;
            this.labelControl_Mensagem.Text = "Entre com seu PIN de 6 dígitos";
            // 
            // frmPIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 147);
            this.Controls.Add(this.groupControl_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmPIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmPIN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            this.groupControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIN.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
