namespace CALTARIX.Winforms
{
    partial class frmGenerico_TextEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textEdit_Texto = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.evranoPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Texto
            // 
            this.textEdit_Texto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Texto.Location = new System.Drawing.Point(10, 61);
            this.textEdit_Texto.Name = "textEdit_Texto";
            this.textEdit_Texto.Size = new System.Drawing.Size(466, 20);
            this.textEdit_Texto.TabIndex = 0;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(383, 91);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(93, 30);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "&Cancelar";
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_OK.Location = new System.Drawing.Point(283, 91);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(94, 30);
            this.simpleButton_OK.TabIndex = 1;
            this.simpleButton_OK.Text = "&Ok";
            // 
            // evranoPainelInfo_Instrucoes
            // 
            this.evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
            this.evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(484, 39);
            this.evranoPainelInfo_Instrucoes.TabIndex = 0;
            // 
            // frmGenerico_TextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 129);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.textEdit_Texto);
            this.Controls.Add(this.evranoPainelInfo_Instrucoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGenerico_TextEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmGenerico_TextEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Texto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
    }
}
