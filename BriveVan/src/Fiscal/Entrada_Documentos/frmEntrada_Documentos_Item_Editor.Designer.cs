using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class frmEntrada_Documentos_Item_Editor
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Controles

        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Adicionar_Novo;
        private SimpleButton simpleButton_Adicionar_Fechar;
        private SimpleButton simpleButton_Fechar;
        private XtraUserControl xtraUserControl_Main;

        #endregion

        /// <summary>
        /// Limpar todos os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntrada_Documentos_Item_Editor));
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
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 382);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(920, 47);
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
            this.simpleButton_Adicionar_Novo.Location = new System.Drawing.Point(679, 3);
            this.simpleButton_Adicionar_Novo.Name = "simpleButton_Adicionar_Novo";
            this.simpleButton_Adicionar_Novo.Size = new System.Drawing.Size(118, 41);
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
            this.simpleButton_Adicionar_Fechar.Location = new System.Drawing.Point(550, 3);
            this.simpleButton_Adicionar_Fechar.Name = "simpleButton_Adicionar_Fechar";
            this.simpleButton_Adicionar_Fechar.Size = new System.Drawing.Size(126, 41);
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
            this.simpleButton_Fechar.Location = new System.Drawing.Point(803, 3);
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
            this.xtraUserControl_Main.Size = new System.Drawing.Size(920, 382);
            this.xtraUserControl_Main.TabIndex = 7;
            // 
            // frmEntrada_Documentos_Item_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 429);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmEntrada_Documentos_Item_Editor";
            this.Text = "Item da Nota de Entrada";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
