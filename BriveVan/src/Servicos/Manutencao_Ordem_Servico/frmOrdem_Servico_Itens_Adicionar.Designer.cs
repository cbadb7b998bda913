namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    partial class frmOrdem_Servico_Itens_Adicionar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdem_Servico_Itens_Adicionar));
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Adicionar_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Adicionar_Novo);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Adicionar_Fechar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 106);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(785, 47);
            this.panelControl_Botoes.TabIndex = 6;
            // 
            // simpleButton_Adicionar_Novo
            // 
            this.simpleButton_Adicionar_Novo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar_Novo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Adicionar_Novo.Appearance.Options.UseFont = true;
            this.simpleButton_Adicionar_Novo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Adicionar_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar_Novo.Location = new System.Drawing.Point(548, 3);
            this.simpleButton_Adicionar_Novo.Name = "simpleButton_Adicionar_Novo";
            this.simpleButton_Adicionar_Novo.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Adicionar_Novo.TabIndex = 1;
            this.simpleButton_Adicionar_Novo.Text = "Adicionar e &Novo";
            // 
            // simpleButton_Adicionar_Fechar
            // 
            this.simpleButton_Adicionar_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Adicionar_Fechar.Appearance.Options.UseFont = true;
            this.simpleButton_Adicionar_Fechar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Adicionar_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar_Fechar.Location = new System.Drawing.Point(428, 3);
            this.simpleButton_Adicionar_Fechar.Name = "simpleButton_Adicionar_Fechar";
            this.simpleButton_Adicionar_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Adicionar_Fechar.TabIndex = 0;
            this.simpleButton_Adicionar_Fechar.Text = "&Adicionar e Fechar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(668, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Padding = new System.Windows.Forms.Padding(2);
            this.xtraUserControl_Main.Size = new System.Drawing.Size(785, 153);
            this.xtraUserControl_Main.TabIndex = 7;
            // 
            // frmOrdem_Servico_Itens_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 153);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmOrdem_Servico_Itens_Adicionar";
            this.Text = "Item Utilizado na OS";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
    }
}
