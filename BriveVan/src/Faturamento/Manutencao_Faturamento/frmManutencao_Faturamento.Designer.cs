using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class frmManutencao_Faturamento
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

        #region Designer generated code

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Faturamento));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.xtraTabControl_Opcoes = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Pedidos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Solicitacoes = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_NF = new DevExpress.XtraTab.XtraTabPage();

            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Opcoes)).BeginInit();
            this.xtraTabControl_Opcoes.SuspendLayout();
            this.SuspendLayout();

            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new System.Drawing.Size(947, 158);

            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";

            this.xtraTabControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Opcoes.Location = new System.Drawing.Point(0, 158);
            this.xtraTabControl_Opcoes.Name = "xtraTabControl_Opcoes";
            this.xtraTabControl_Opcoes.SelectedTabPage = this.xtraTabPage_Pedidos;
            this.xtraTabControl_Opcoes.Size = new System.Drawing.Size(947, 445);
            this.xtraTabControl_Opcoes.TabIndex = 2;
            this.xtraTabControl_Opcoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Pedidos,
            this.xtraTabPage_Solicitacoes,
            this.xtraTabPage_NF});

            this.xtraTabPage_Pedidos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pedidos.ImageOptions.SvgImage")));
            this.xtraTabPage_Pedidos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            this.xtraTabPage_Pedidos.Size = new System.Drawing.Size(945, 409);
            this.xtraTabPage_Pedidos.Text = "Pedidos Aguardando Liberação";

            this.xtraTabPage_Solicitacoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Solicitacoes.ImageOptions.SvgImage")));
            this.xtraTabPage_Solicitacoes.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Solicitacoes.Name = "xtraTabPage_Solicitacoes";
            this.xtraTabPage_Solicitacoes.Size = new System.Drawing.Size(945, 377);
            this.xtraTabPage_Solicitacoes.Text = "Solicitações de Liberação Aprovadas";

            this.xtraTabPage_NF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_NF.ImageOptions.SvgImage")));
            this.xtraTabPage_NF.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_NF.Name = "xtraTabPage_NF";
            this.xtraTabPage_NF.Size = new System.Drawing.Size(945, 377);
            this.xtraTabPage_NF.Text = "Notas Fiscais e Pedidos Liberados";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 603);
            this.Controls.Add(this.xtraTabControl_Opcoes);
            this.Controls.Add(this.ribbon);
            this.Name = "frmManutencao_Faturamento";
            this.Ribbon = this.ribbon;
            this.Text = "Liberação de Pedidos e Faturamento";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Opcoes)).EndInit();
            this.xtraTabControl_Opcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RibbonControl ribbon;
        private RibbonPage ribbonPage_Principal;
        private XtraTabControl xtraTabControl_Opcoes;
        private XtraTabPage xtraTabPage_Pedidos;
        private XtraTabPage xtraTabPage_NF;
        private XtraTabPage xtraTabPage_Solicitacoes;
    }
}
