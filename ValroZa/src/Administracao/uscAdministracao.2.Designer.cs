namespace ValroZa.Administracao
{
    partial class uscAdministracao
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Administracao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Maquinas_Seguras;
        private uscAdministracao_Maquinas_Seguras uscAdministracao_Maquinas_Seguras1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Versoes;
        private ValroZa.Updater.uscUpdater_Versoes uscUpdater_Versoes1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtraTabControl_Administracao = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Maquinas_Seguras = new DevExpress.XtraTab.XtraTabPage();
            this.uscAdministracao_Maquinas_Seguras1 = new ValroZa.Administracao.uscAdministracao_Maquinas_Seguras();
            this.xtraTabPage_Versoes = new DevExpress.XtraTab.XtraTabPage();
            this.uscUpdater_Versoes1 = new ValroZa.Updater.uscUpdater_Versoes();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Administracao)).BeginInit();
            this.xtraTabControl_Administracao.SuspendLayout();
            this.xtraTabPage_Maquinas_Seguras.SuspendLayout();
            this.xtraTabPage_Versoes.SuspendLayout();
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
            this.xtraTabPage_Versoes});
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
            this.ResumeLayout(false);
        }
    }
}
