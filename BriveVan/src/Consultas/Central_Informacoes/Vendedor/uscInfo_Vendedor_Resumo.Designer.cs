namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor_Resumo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Resumo));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Orcamentos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Vendas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Faturamento = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Metas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Financeiro = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Carteira = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Orcamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Orcamentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Faturamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Faturamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Metas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Metas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Carteira = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Carteira = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Orcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Vendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Faturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Metas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Carteira)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Faturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Metas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Metas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Carteira)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Orcamentos);
            this.layoutControl1.Controls.Add(this.panelControl_Vendas);
            this.layoutControl1.Controls.Add(this.panelControl_Faturamento);
            this.layoutControl1.Controls.Add(this.panelControl_Metas);
            this.layoutControl1.Controls.Add(this.panelControl_Financeiro);
            this.layoutControl1.Controls.Add(this.panelControl_Carteira);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(847, 413);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Orcamentos
            // 
            this.panelControl_Orcamentos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Orcamentos.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Orcamentos.Name = "panelControl_Orcamentos";
            this.panelControl_Orcamentos.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Orcamentos.TabIndex = 8;
            // 
            // panelControl_Vendas
            // 
            this.panelControl_Vendas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Vendas.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Vendas.Name = "panelControl_Vendas";
            this.panelControl_Vendas.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Vendas.TabIndex = 4;
            // 
            // panelControl_Faturamento
            // 
            this.panelControl_Faturamento.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Faturamento.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Faturamento.Name = "panelControl_Faturamento";
            this.panelControl_Faturamento.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Faturamento.TabIndex = 5;
            // 
            // panelControl_Metas
            // 
            this.panelControl_Metas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Metas.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Metas.Name = "panelControl_Metas";
            this.panelControl_Metas.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Metas.TabIndex = 6;
            // 
            // panelControl_Financeiro
            // 
            this.panelControl_Financeiro.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Financeiro.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Financeiro.Name = "panelControl_Financeiro";
            this.panelControl_Financeiro.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Financeiro.TabIndex = 7;
            // 
            // panelControl_Carteira
            // 
            this.panelControl_Carteira.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Carteira.Location = new System.Drawing.Point(5, 39);
            this.panelControl_Carteira.Name = "panelControl_Carteira";
            this.panelControl_Carteira.Size = new System.Drawing.Size(837, 369);
            this.panelControl_Carteira.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(847, 413);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Orcamentos;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(847, 413);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Orcamentos,
            this.layoutControlGroup1,
            this.layoutControlGroup_Faturamento,
            this.layoutControlGroup_Metas,
            this.layoutControlGroup2,
            this.layoutControlGroup_Carteira});
            // 
            // layoutControlGroup_Orcamentos
            // 
            this.layoutControlGroup_Orcamentos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Orcamentos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Orcamentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Orcamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Orcamentos});
            this.layoutControlGroup_Orcamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Orcamentos.Name = "layoutControlGroup_Orcamentos";
            this.layoutControlGroup_Orcamentos.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup_Orcamentos.Text = "Orçamentos";
            // 
            // layoutControlItem_Orcamentos
            // 
            this.layoutControlItem_Orcamentos.Control = this.panelControl_Orcamentos;
            this.layoutControlItem_Orcamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Orcamentos.Name = "layoutControlItem_Orcamentos";
            this.layoutControlItem_Orcamentos.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem_Orcamentos.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup1.Text = "Vendas";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl_Vendas;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Faturamento
            // 
            this.layoutControlGroup_Faturamento.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Faturamento.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Faturamento.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Faturamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Faturamento});
            this.layoutControlGroup_Faturamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Faturamento.Name = "layoutControlGroup_Faturamento";
            this.layoutControlGroup_Faturamento.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup_Faturamento.Text = "Faturamento";
            // 
            // layoutControlItem_Faturamento
            // 
            this.layoutControlItem_Faturamento.Control = this.panelControl_Faturamento;
            this.layoutControlItem_Faturamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Faturamento.Name = "layoutControlItem_Faturamento";
            this.layoutControlItem_Faturamento.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem_Faturamento.TextVisible = false;
            // 
            // layoutControlGroup_Metas
            // 
            this.layoutControlGroup_Metas.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Metas.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Metas.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Metas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Metas});
            this.layoutControlGroup_Metas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Metas.Name = "layoutControlGroup_Metas";
            this.layoutControlGroup_Metas.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup_Metas.Text = "Metas";
            // 
            // layoutControlItem_Metas
            // 
            this.layoutControlItem_Metas.Control = this.panelControl_Metas;
            this.layoutControlItem_Metas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Metas.Name = "layoutControlItem_Metas";
            this.layoutControlItem_Metas.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem_Metas.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Financeiro});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup2.Text = "Financeiro";
            // 
            // layoutControlItem_Financeiro
            // 
            this.layoutControlItem_Financeiro.Control = this.panelControl_Financeiro;
            this.layoutControlItem_Financeiro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Financeiro.Name = "layoutControlItem_Financeiro";
            this.layoutControlItem_Financeiro.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem_Financeiro.TextVisible = false;
            // 
            // layoutControlGroup_Carteira
            // 
            this.layoutControlGroup_Carteira.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Carteira.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Carteira.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Carteira.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Carteira});
            this.layoutControlGroup_Carteira.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Carteira.Name = "layoutControlGroup_Carteira";
            this.layoutControlGroup_Carteira.Size = new System.Drawing.Size(841, 373);
            this.layoutControlGroup_Carteira.Text = "Carteira";
            // 
            // layoutControlItem_Carteira
            // 
            this.layoutControlItem_Carteira.Control = this.panelControl_Carteira;
            this.layoutControlItem_Carteira.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Carteira.Name = "layoutControlItem_Carteira";
            this.layoutControlItem_Carteira.Size = new System.Drawing.Size(841, 373);
            this.layoutControlItem_Carteira.TextVisible = false;
            // 
            // uscInfo_Vendedor_Resumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscInfo_Vendedor_Resumo";
            this.Size = new System.Drawing.Size(847, 413);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Orcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Vendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Faturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Metas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Carteira)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Faturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Metas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Metas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Carteira)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl_Vendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl_Faturamento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Faturamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faturamento;
        private DevExpress.XtraEditors.PanelControl panelControl_Metas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Metas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Metas;
        private DevExpress.XtraEditors.PanelControl panelControl_Financeiro;
        private DevExpress.XtraEditors.PanelControl panelControl_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Financeiro;
        private DevExpress.XtraEditors.PanelControl panelControl_Carteira;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Carteira;
    }
}
