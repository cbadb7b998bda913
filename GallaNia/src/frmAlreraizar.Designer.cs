namespace GallaNia
{
    partial class frmAlreraizar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlreraizar));
            this.simpleButton_Importar = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl_Progresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Importar
            // 
            this.simpleButton_Importar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Importar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton_Importar.Location = new System.Drawing.Point(12, 12);
            this.simpleButton_Importar.Name = "simpleButton_Importar";
            this.simpleButton_Importar.Size = new System.Drawing.Size(151, 66);
            this.simpleButton_Importar.TabIndex = 0;
            this.simpleButton_Importar.Text = "Cadastro de Produtos";
            // 
            // progressBarControl_Progresso
            // 
            this.progressBarControl_Progresso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl_Progresso.Location = new System.Drawing.Point(12, 130);
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Size = new System.Drawing.Size(629, 25);
            this.progressBarControl_Progresso.TabIndex = 1;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(519, 161);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(122, 40);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl_Status.Location = new System.Drawing.Point(13, 162);
            this.labelControl_Status.Name = "labelControl_Status";
            this.labelControl_Status.Size = new System.Drawing.Size(0, 13);
            this.labelControl_Status.TabIndex = 3;
            // 
            // textEdit_Produto
            // 
            this.textEdit_Produto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textEdit_Produto.Location = new System.Drawing.Point(13, 103);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Produto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Produto.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Produto.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(13, 84);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(87, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Código Específico:";
            // 
            // frmAlreraizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 209);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit_Produto);
            this.Controls.Add(this.labelControl_Status);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.progressBarControl_Progresso);
            this.Controls.Add(this.simpleButton_Importar);
            this.Name = "frmAlreraizar";
            this.Text = "Alreraizar base de dados local";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Progresso;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
