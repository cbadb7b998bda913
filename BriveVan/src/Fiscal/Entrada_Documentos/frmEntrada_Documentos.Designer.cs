namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class frmEntrada_Documentos
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Impostos;
        private DevExpress.XtraEditors.PanelControl panelControl_Cobranca;
        private DevExpress.XtraEditors.PanelControl panelControl_Documento;
        private DevExpress.XtraEditors.PanelControl panelControl_Observacoes;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedidos;
        private DevExpress.XtraEditors.PanelControl panelControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Impostos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impostos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cobranca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cobranca;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Pedidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedidos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntrada_Documentos));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Impostos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Cobranca = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Documento = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Observacoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Pedidos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Anexos = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Impostos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Impostos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cobranca = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cobranca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Documento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Observacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Pedidos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pedidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Anexos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Impostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cobranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cobranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cobranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.panelControl_Cabecalho);
            this.layoutControl1.Controls.Add(this.panelControl_Itens);
            this.layoutControl1.Controls.Add(this.panelControl_Impostos);
            this.layoutControl1.Controls.Add(this.panelControl_Cobranca);
            this.layoutControl1.Controls.Add(this.panelControl_Documento);
            this.layoutControl1.Controls.Add(this.panelControl_Observacoes);
            this.layoutControl1.Controls.Add(this.panelControl_Pedidos);
            this.layoutControl1.Controls.Add(this.panelControl_Anexos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(688, 318, 650, 618);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1264, 661);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // panels de conteudo
            //
            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(2, 2);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(1260, 121);
            this.panelControl_Cabecalho.TabIndex = 4;
            //
            this.panelControl_Itens.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Itens.TabIndex = 5;
            //
            this.panelControl_Impostos.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Impostos.Name = "panelControl_Impostos";
            this.panelControl_Impostos.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Impostos.TabIndex = 6;
            //
            this.panelControl_Cobranca.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Cobranca.Name = "panelControl_Cobranca";
            this.panelControl_Cobranca.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Cobranca.TabIndex = 7;
            //
            this.panelControl_Documento.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Documento.Name = "panelControl_Documento";
            this.panelControl_Documento.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Documento.TabIndex = 8;
            //
            this.panelControl_Observacoes.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Observacoes.Name = "panelControl_Observacoes";
            this.panelControl_Observacoes.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Observacoes.TabIndex = 9;
            //
            this.panelControl_Pedidos.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Pedidos.Name = "panelControl_Pedidos";
            this.panelControl_Pedidos.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Pedidos.TabIndex = 10;
            //
            this.panelControl_Anexos.Location = new System.Drawing.Point(5, 164);
            this.panelControl_Anexos.Name = "panelControl_Anexos";
            this.panelControl_Anexos.Size = new System.Drawing.Size(1254, 492);
            this.panelControl_Anexos.TabIndex = 11;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Cabecalho, this.tabbedControlGroup1 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1264, 661);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Cabecalho
            //
            this.layoutControlItem_Cabecalho.Control = this.panelControl_Cabecalho;
            this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cabecalho.MaxSize = new System.Drawing.Size(0, 125);
            this.layoutControlItem_Cabecalho.MinSize = new System.Drawing.Size(5, 125);
            this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(1264, 125);
            this.layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cabecalho.TextVisible = false;
            //
            // tabbedControlGroup1
            //
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 125);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Itens;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1264, 536);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlGroup_Itens, this.layoutControlGroup_Impostos, this.layoutControlGroup_Cobranca, this.layoutControlGroup_Documento, this.layoutControlGroup_Observacoes, this.layoutControlGroup_Pedidos, this.layoutControlGroup_Anexos });
            //
            // layoutControlGroup_Itens
            //
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Itens });
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Itens.Text = "Itens";
            this.layoutControlItem_Itens.Control = this.panelControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Itens.TextVisible = false;
            //
            // layoutControlGroup_Impostos
            //
            this.layoutControlGroup_Impostos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Impostos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Impostos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Impostos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Impostos });
            this.layoutControlGroup_Impostos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Impostos.Name = "layoutControlGroup_Impostos";
            this.layoutControlGroup_Impostos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Impostos.Text = "Impostos e Totais";
            this.layoutControlItem_Impostos.Control = this.panelControl_Impostos;
            this.layoutControlItem_Impostos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Impostos.Name = "layoutControlItem_Impostos";
            this.layoutControlItem_Impostos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Impostos.TextVisible = false;
            //
            // layoutControlGroup_Cobranca
            //
            this.layoutControlGroup_Cobranca.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Cobranca.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Cobranca.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.layoutControlGroup_Cobranca.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Cobranca });
            this.layoutControlGroup_Cobranca.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Cobranca.Name = "layoutControlGroup_Cobranca";
            this.layoutControlGroup_Cobranca.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Cobranca.Text = "Cobrança";
            this.layoutControlItem_Cobranca.Control = this.panelControl_Cobranca;
            this.layoutControlItem_Cobranca.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cobranca.Name = "layoutControlItem_Cobranca";
            this.layoutControlItem_Cobranca.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Cobranca.TextVisible = false;
            //
            // layoutControlGroup_Documento
            //
            this.layoutControlGroup_Documento.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Documento.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Documento.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Documento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Documento });
            this.layoutControlGroup_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Documento.Name = "layoutControlGroup_Documento";
            this.layoutControlGroup_Documento.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Documento.Text = "Documento";
            this.layoutControlItem_Documento.Control = this.panelControl_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Documento.TextVisible = false;
            //
            // layoutControlGroup_Observacoes
            //
            this.layoutControlGroup_Observacoes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Observacoes.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Observacoes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Observacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Observacoes });
            this.layoutControlGroup_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Observacoes.Name = "layoutControlGroup_Observacoes";
            this.layoutControlGroup_Observacoes.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Observacoes.Text = "Observações";
            this.layoutControlItem_Observacoes.Control = this.panelControl_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Observacoes.TextVisible = false;
            //
            // layoutControlGroup_Pedidos
            //
            this.layoutControlGroup_Pedidos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Pedidos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Pedidos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Pedidos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Pedidos });
            this.layoutControlGroup_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Pedidos.Name = "layoutControlGroup_Pedidos";
            this.layoutControlGroup_Pedidos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Pedidos.Text = "Pedidos e Origem";
            this.layoutControlItem_Pedidos.Control = this.panelControl_Pedidos;
            this.layoutControlItem_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pedidos.Name = "layoutControlItem_Pedidos";
            this.layoutControlItem_Pedidos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Pedidos.TextVisible = false;
            //
            // layoutControlGroup_Anexos
            //
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Anexos });
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlGroup_Anexos.Text = "Anexos";
            this.layoutControlItem_Anexos.Control = this.panelControl_Anexos;
            this.layoutControlItem_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new System.Drawing.Size(1258, 496);
            this.layoutControlItem_Anexos.TextVisible = false;
            //
            // frmEntrada_Documentos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 661);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmEntrada_Documentos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Entrada de Documentos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Impostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cobranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cobranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cobranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
