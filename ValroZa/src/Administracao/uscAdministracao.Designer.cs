namespace ValroZa.Administracao
{
    partial class uscAdministracao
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
            this.xtraTabControl_Administracao = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Maquinas_Seguras = new DevExpress.XtraTab.XtraTabPage();
            this.uscAdministracao_Maquinas_Seguras1 = new ValroZa.Administracao.uscAdministracao_Maquinas_Seguras();
            this.xtraTabPage_Versoes = new DevExpress.XtraTab.XtraTabPage();
            this.uscUpdater_Versoes1 = new ValroZa.Updater.uscUpdater_Versoes();
            this.xtraTabPage_Hosts = new DevExpress.XtraTab.XtraTabPage();
            this.uscAdministracao_Hosts1 = new ValroZa.Administracao.uscAdministracao_Hosts();
            this.xtraTabPage_Uploads = new DevExpress.XtraTab.XtraTabPage();
            this.uscAdministracao_Uploads1 = new ValroZa.Administracao.uscAdministracao_Uploads();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Administracao)).BeginInit();
            this.xtraTabControl_Administracao.SuspendLayout();
            this.xtraTabPage_Maquinas_Seguras.SuspendLayout();
            this.xtraTabPage_Versoes.SuspendLayout();
            this.xtraTabPage_Hosts.SuspendLayout();
            this.xtraTabPage_Uploads.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Administracao
            // 
            this.xtraTabControl_Administracao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Administracao.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Administracao.Name = "xtraTabControl_Administracao";
            this.xtraTabControl_Administracao.SelectedTabPage = this.xtraTabPage_Maquinas_Seguras;
            this.xtraTabControl_Administracao.Size = new System.Drawing.Size(1100, 700);
            this.xtraTabControl_Administracao.TabIndex = 0;
            this.xtraTabControl_Administracao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Maquinas_Seguras,
            this.xtraTabPage_Versoes,
            this.xtraTabPage_Hosts,
            this.xtraTabPage_Uploads});
            // 
            // xtraTabPage_Maquinas_Seguras
            // 
            this.xtraTabPage_Maquinas_Seguras.Controls.Add(this.uscAdministracao_Maquinas_Seguras1);
            this.xtraTabPage_Maquinas_Seguras.Name = "xtraTabPage_Maquinas_Seguras";
            this.xtraTabPage_Maquinas_Seguras.Size = new System.Drawing.Size(1098, 675);
            this.xtraTabPage_Maquinas_Seguras.Text = "Máquinas Seguras";
            // 
            // uscAdministracao_Maquinas_Seguras1
            // 
            this.uscAdministracao_Maquinas_Seguras1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAdministracao_Maquinas_Seguras1.Location = new System.Drawing.Point(0, 0);
            this.uscAdministracao_Maquinas_Seguras1.Name = "uscAdministracao_Maquinas_Seguras1";
            this.uscAdministracao_Maquinas_Seguras1.Size = new System.Drawing.Size(1098, 675);
            this.uscAdministracao_Maquinas_Seguras1.TabIndex = 0;
            // 
            // xtraTabPage_Versoes
            // 
            this.xtraTabPage_Versoes.Controls.Add(this.uscUpdater_Versoes1);
            this.xtraTabPage_Versoes.Name = "xtraTabPage_Versoes";
            this.xtraTabPage_Versoes.Size = new System.Drawing.Size(1098, 675);
            this.xtraTabPage_Versoes.Text = "Versões dos Clientes";
            // 
            // uscUpdater_Versoes1
            // 
            this.uscUpdater_Versoes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Versoes1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Versoes1.Name = "uscUpdater_Versoes1";
            this.uscUpdater_Versoes1.Size = new System.Drawing.Size(1098, 675);
            this.uscUpdater_Versoes1.TabIndex = 0;
            // 
            // xtraTabPage_Hosts
            // 
            this.xtraTabPage_Hosts.Controls.Add(this.uscAdministracao_Hosts1);
            this.xtraTabPage_Hosts.Name = "xtraTabPage_Hosts";
            this.xtraTabPage_Hosts.Size = new System.Drawing.Size(1098, 675);
            this.xtraTabPage_Hosts.Text = "Hosts de Storage";
            // 
            // uscAdministracao_Hosts1
            // 
            this.uscAdministracao_Hosts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAdministracao_Hosts1.Location = new System.Drawing.Point(0, 0);
            this.uscAdministracao_Hosts1.Name = "uscAdministracao_Hosts1";
            this.uscAdministracao_Hosts1.Size = new System.Drawing.Size(1098, 675);
            this.uscAdministracao_Hosts1.TabIndex = 0;
            // 
            // xtraTabPage_Uploads
            // 
            this.xtraTabPage_Uploads.Controls.Add(this.uscAdministracao_Uploads1);
            this.xtraTabPage_Uploads.Name = "xtraTabPage_Uploads";
            this.xtraTabPage_Uploads.Size = new System.Drawing.Size(1098, 675);
            this.xtraTabPage_Uploads.Text = "Uploads";
            // 
            // uscAdministracao_Uploads1
            // 
            this.uscAdministracao_Uploads1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAdministracao_Uploads1.Location = new System.Drawing.Point(0, 0);
            this.uscAdministracao_Uploads1.Name = "uscAdministracao_Uploads1";
            this.uscAdministracao_Uploads1.Size = new System.Drawing.Size(1098, 675);
            this.uscAdministracao_Uploads1.TabIndex = 0;
            // 
            // uscAdministracao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Administracao);
            this.Name = "uscAdministracao";
            this.Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Administracao)).EndInit();
            this.xtraTabControl_Administracao.ResumeLayout(false);
            this.xtraTabPage_Maquinas_Seguras.ResumeLayout(false);
            this.xtraTabPage_Versoes.ResumeLayout(false);
            this.xtraTabPage_Hosts.ResumeLayout(false);
            this.xtraTabPage_Uploads.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Administracao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Maquinas_Seguras;
        private uscAdministracao_Maquinas_Seguras uscAdministracao_Maquinas_Seguras1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Versoes;
        private Updater.uscUpdater_Versoes uscUpdater_Versoes1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Hosts;
        private uscAdministracao_Hosts uscAdministracao_Hosts1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Uploads;
        private uscAdministracao_Uploads uscAdministracao_Uploads1;
    }
}
