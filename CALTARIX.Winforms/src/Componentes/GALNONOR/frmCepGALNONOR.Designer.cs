namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    partial class frmCepGALNONOR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar;
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private System.Windows.Forms.Timer timer_Consulta;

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
            this.components = new System.ComponentModel.Container();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Copiar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Conteudo = new DevExpress.XtraEditors.PanelControl();
            this.timer_Consulta = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Fechar);
            this.panelControl2.Controls.Add(this.simpleButton_Copiar);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 411);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(811, 41);
            this.panelControl2.TabIndex = 3;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Fechar;
            this.simpleButton_Fechar.Location = new System.Drawing.Point(700, 6);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(106, 30);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Copiar
            // 
            this.simpleButton_Copiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Copiar.Appearance.Image = global::CALTARIX.Resources.Icones_16.Copiar;
            this.simpleButton_Copiar.Appearance.Options.UseImage = true;
            this.simpleButton_Copiar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Copiar;
            this.simpleButton_Copiar.Location = new System.Drawing.Point(588, 6);
            this.simpleButton_Copiar.Name = "simpleButton_Copiar";
            this.simpleButton_Copiar.Size = new System.Drawing.Size(106, 30);
            this.simpleButton_Copiar.TabIndex = 0;
            this.simpleButton_Copiar.Text = "Copiar Dados";
            // 
            // panelControl_Conteudo
            // 
            this.panelControl_Conteudo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Conteudo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Conteudo.Name = "panelControl_Conteudo";
            this.panelControl_Conteudo.Size = new System.Drawing.Size(811, 411);
            this.panelControl_Conteudo.TabIndex = 4;
            // 
            // frmCepGALNONOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 452);
            this.Controls.Add(this.panelControl_Conteudo);
            this.Controls.Add(this.panelControl2);
            this.Name = "frmCepGALNONOR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALTARIX Sistemas - Consulta CEP Web API";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCepGALNONOR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
