namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    partial class frmRequisicao_Compra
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicao_Compra));
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Requisicao = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Requisicao = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage_Log_Status = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            this.xtraTabPage_Requisicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Requisicao)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Requisicao;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(954, 511);
            this.xtraTabControl_Main.TabIndex = 0;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Requisicao,
            this.xtraTabPage_Log_Status});
            // 
            // xtraTabPage_Requisicao
            // 
            this.xtraTabPage_Requisicao.Controls.Add(this.panelControl_Requisicao);
            this.xtraTabPage_Requisicao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Requisicao.ImageOptions.SvgImage")));
            this.xtraTabPage_Requisicao.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Requisicao.Name = "xtraTabPage_Requisicao";
            this.xtraTabPage_Requisicao.Size = new System.Drawing.Size(952, 479);
            this.xtraTabPage_Requisicao.Text = "Detalhe da Requisição";
            // 
            // panelControl_Requisicao
            // 
            this.panelControl_Requisicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Requisicao.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Requisicao.Name = "panelControl_Requisicao";
            this.panelControl_Requisicao.Size = new System.Drawing.Size(952, 479);
            this.panelControl_Requisicao.TabIndex = 0;
            // 
            // xtraTabPage_Log_Status
            // 
            this.xtraTabPage_Log_Status.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Log_Status.ImageOptions.SvgImage")));
            this.xtraTabPage_Log_Status.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Log_Status.Name = "xtraTabPage_Log_Status";
            this.xtraTabPage_Log_Status.Size = new System.Drawing.Size(952, 479);
            this.xtraTabPage_Log_Status.Text = "Histórico de Alteração de Situação";
            // 
            // frmRequisicao_Compra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 511);
            this.Controls.Add(this.xtraTabControl_Main);
            this.Name = "frmRequisicao_Compra";
            this.Text = "Requisição de Compra";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            this.xtraTabPage_Requisicao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Requisicao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Requisicao;
        private DevExpress.XtraEditors.PanelControl panelControl_Requisicao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Log_Status;
    }
}
