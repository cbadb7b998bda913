namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class frmNota_Fiscal_Propria_Item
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNota_Fiscal_Propria_Item));
            this.panelControl_Detalhe = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Exportacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Importacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Detalhe
            // 
            this.panelControl_Detalhe.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Detalhe.Name = "panelControl_Detalhe";
            this.panelControl_Detalhe.Size = new System.Drawing.Size(1010, 670);
            this.panelControl_Detalhe.TabIndex = 1;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Exportacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Importacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 670);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(1010, 50);
            this.panelControl_Botoes.TabIndex = 0;
            // 
            // simpleButton_Exportacao
            // 
            this.simpleButton_Exportacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Exportacao.Enabled = false;
            this.simpleButton_Exportacao.Location = new System.Drawing.Point(5, 3);
            this.simpleButton_Exportacao.Name = "simpleButton_Exportacao";
            this.simpleButton_Exportacao.Size = new System.Drawing.Size(200, 44);
            this.simpleButton_Exportacao.TabIndex = 2;
            this.simpleButton_Exportacao.Text = "Detalhe da Exportação para o Item";
            // 
            // simpleButton_Importacao
            // 
            this.simpleButton_Importacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Importacao.Location = new System.Drawing.Point(209, 3);
            this.simpleButton_Importacao.Name = "simpleButton_Importacao";
            this.simpleButton_Importacao.Size = new System.Drawing.Size(200, 44);
            this.simpleButton_Importacao.TabIndex = 3;
            this.simpleButton_Importacao.Text = "Detalhe da Importação para o Item";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Enabled = false;
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(775, 3);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(893, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // frmNota_Fiscal_Propria_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 720);
            this.Controls.Add(this.panelControl_Detalhe);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmNota_Fiscal_Propria_Item";
            this.Text = "Item da Nota Fiscal Própria";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Detalhe;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exportacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
    }
}
