namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    partial class frmGenerico_Mensagem_Longa
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_3;
        private DevExpress.XtraEditors.PanelControl panelControl_Icone;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Icone;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Mensagem;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_3 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Icone = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_Icone = new DevExpress.XtraEditors.PictureEdit();
            this.memoEdit_Mensagem = new DevExpress.XtraEditors.MemoEdit();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Icone)).BeginInit();
            this.panelControl_Icone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Icone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();

            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_1);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_2);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_3);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(6, 276);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(608, 38);
            this.panelControl_Botoes.TabIndex = 2;

            this.simpleButton_1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_1.Location = new System.Drawing.Point(266, 4);
            this.simpleButton_1.Name = "simpleButton_1";
            this.simpleButton_1.Size = new System.Drawing.Size(110, 30);
            this.simpleButton_1.TabIndex = 0;
            this.simpleButton_1.Text = "Botão 1";

            this.simpleButton_2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_2.Location = new System.Drawing.Point(380, 4);
            this.simpleButton_2.Name = "simpleButton_2";
            this.simpleButton_2.Size = new System.Drawing.Size(110, 30);
            this.simpleButton_2.TabIndex = 1;
            this.simpleButton_2.Text = "Botão 2";

            this.simpleButton_3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_3.Location = new System.Drawing.Point(494, 4);
            this.simpleButton_3.Name = "simpleButton_3";
            this.simpleButton_3.Size = new System.Drawing.Size(110, 30);
            this.simpleButton_3.TabIndex = 2;
            this.simpleButton_3.Text = "Botão 3";

            this.panelControl_Icone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Icone.Controls.Add(this.pictureEdit_Icone);
            this.panelControl_Icone.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Icone.Location = new System.Drawing.Point(6, 6);
            this.panelControl_Icone.Name = "panelControl_Icone";
            this.panelControl_Icone.Size = new System.Drawing.Size(66, 270);
            this.panelControl_Icone.TabIndex = 1;

            this.pictureEdit_Icone.Location = new System.Drawing.Point(6, 6);
            this.pictureEdit_Icone.Name = "pictureEdit_Icone";
            this.pictureEdit_Icone.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_Icone.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Icone.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Icone.Properties.ReadOnly = true;
            this.pictureEdit_Icone.Properties.ShowMenu = false;
            this.pictureEdit_Icone.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Icone.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit_Icone.TabIndex = 0;

            this.memoEdit_Mensagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Mensagem.Location = new System.Drawing.Point(72, 6);
            this.memoEdit_Mensagem.Name = "memoEdit_Mensagem";
            this.memoEdit_Mensagem.Properties.ReadOnly = true;
            this.memoEdit_Mensagem.Size = new System.Drawing.Size(542, 270);
            this.memoEdit_Mensagem.TabIndex = 0;
            this.memoEdit_Mensagem.TabStop = false;

            this.svgImageCollection.Add("warning", "image://svgimages/status/warning.svg");
            this.svgImageCollection.Add("error", "image://svgimages/icon builder/actions_deletecircled.svg");
            this.svgImageCollection.Add("information", "image://svgimages/icon builder/actions_info.svg");
            this.svgImageCollection.Add("question", "image://svgimages/icon builder/actions_question.svg");
            this.svgImageCollection.Add("cancelar", "image://svgimages/icon builder/actions_forbid.svg");
            this.svgImageCollection.Add("nao", "image://svgimages/dashboards/delete.svg");
            this.svgImageCollection.Add("ok", "image://svgimages/diagramicons/check.svg");
            this.svgImageCollection.Add("repetir", "image://svgimages/outlook inspired/paymentrefund.svg");
            this.svgImageCollection.Add("ignorar", "image://svgimages/arrows/doublenext.svg");
            this.svgImageCollection.Add("stop", "image://svgimages/arrows/stop.svg");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 320);
            this.Controls.Add(this.memoEdit_Mensagem);
            this.Controls.Add(this.panelControl_Icone);
            this.Controls.Add(this.panelControl_Botoes);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 220);
            this.Name = "frmGenerico_Mensagem_Longa";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mensagem";

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Icone)).EndInit();
            this.panelControl_Icone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Icone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
