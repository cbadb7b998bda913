namespace BriveVan.Faturamento.Vale
{
    partial class uscVale_Detalhe_Geral_Identificacao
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

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Filial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tipo_Movimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vendedor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Venda = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quem_Retirou = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Condicao_Pagamento = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Bloco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido_Venda = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quem_Retirou = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicao_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Bloco = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Venda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quem_Retirou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Condicao_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quem_Retirou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_Situacao);
            this.layoutControl1.Controls.Add(this.textEdit_Filial);
            this.layoutControl1.Controls.Add(this.textEdit_Tipo_Movimento);
            this.layoutControl1.Controls.Add(this.textEdit_Vendedor);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido_Venda);
            this.layoutControl1.Controls.Add(this.textEdit_Quem_Retirou);
            this.layoutControl1.Controls.Add(this.textEdit_Condicao_Pagamento);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(640, 140);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(139, 28);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(55, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 0;
            this.textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(330, 28);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.ReadOnly = true;
            this.textEdit_Emissao.Size = new System.Drawing.Size(59, 20);
            this.textEdit_Emissao.StyleController = this.layoutControl1;
            this.textEdit_Emissao.TabIndex = 1;
            this.textEdit_Emissao.TabStop = false;
            // 
            // textEdit_Situacao
            // 
            this.textEdit_Situacao.Location = new System.Drawing.Point(525, 28);
            this.textEdit_Situacao.Name = "textEdit_Situacao";
            this.textEdit_Situacao.Properties.ReadOnly = true;
            this.textEdit_Situacao.Size = new System.Drawing.Size(108, 20);
            this.textEdit_Situacao.StyleController = this.layoutControl1;
            this.textEdit_Situacao.TabIndex = 2;
            this.textEdit_Situacao.TabStop = false;
            // 
            // textEdit_Filial
            // 
            this.textEdit_Filial.Location = new System.Drawing.Point(139, 52);
            this.textEdit_Filial.Name = "textEdit_Filial";
            this.textEdit_Filial.Properties.ReadOnly = true;
            this.textEdit_Filial.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Filial.StyleController = this.layoutControl1;
            this.textEdit_Filial.TabIndex = 3;
            this.textEdit_Filial.TabStop = false;
            // 
            // textEdit_Tipo_Movimento
            // 
            this.textEdit_Tipo_Movimento.Location = new System.Drawing.Point(453, 52);
            this.textEdit_Tipo_Movimento.Name = "textEdit_Tipo_Movimento";
            this.textEdit_Tipo_Movimento.Properties.ReadOnly = true;
            this.textEdit_Tipo_Movimento.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Tipo_Movimento.StyleController = this.layoutControl1;
            this.textEdit_Tipo_Movimento.TabIndex = 4;
            this.textEdit_Tipo_Movimento.TabStop = false;
            // 
            // textEdit_Vendedor
            // 
            this.textEdit_Vendedor.Location = new System.Drawing.Point(139, 76);
            this.textEdit_Vendedor.Name = "textEdit_Vendedor";
            this.textEdit_Vendedor.Properties.ReadOnly = true;
            this.textEdit_Vendedor.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Vendedor.StyleController = this.layoutControl1;
            this.textEdit_Vendedor.TabIndex = 5;
            this.textEdit_Vendedor.TabStop = false;
            // 
            // textEdit_Pedido_Venda
            // 
            this.textEdit_Pedido_Venda.Location = new System.Drawing.Point(453, 76);
            this.textEdit_Pedido_Venda.Name = "textEdit_Pedido_Venda";
            this.textEdit_Pedido_Venda.Properties.ReadOnly = true;
            this.textEdit_Pedido_Venda.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Pedido_Venda.StyleController = this.layoutControl1;
            this.textEdit_Pedido_Venda.TabIndex = 6;
            this.textEdit_Pedido_Venda.TabStop = false;
            // 
            // textEdit_Quem_Retirou
            // 
            this.textEdit_Quem_Retirou.Location = new System.Drawing.Point(139, 100);
            this.textEdit_Quem_Retirou.Name = "textEdit_Quem_Retirou";
            this.textEdit_Quem_Retirou.Properties.MaxLength = 40;
            this.textEdit_Quem_Retirou.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Quem_Retirou.StyleController = this.layoutControl1;
            this.textEdit_Quem_Retirou.TabIndex = 7;
            // 
            // textEdit_Condicao_Pagamento
            // 
            this.textEdit_Condicao_Pagamento.Location = new System.Drawing.Point(453, 100);
            this.textEdit_Condicao_Pagamento.Name = "textEdit_Condicao_Pagamento";
            this.textEdit_Condicao_Pagamento.Properties.ReadOnly = true;
            this.textEdit_Condicao_Pagamento.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Condicao_Pagamento.StyleController = this.layoutControl1;
            this.textEdit_Condicao_Pagamento.TabIndex = 8;
            this.textEdit_Condicao_Pagamento.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Bloco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(640, 140);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Bloco
            // 
            this.layoutControlGroup_Bloco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Bloco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Bloco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Pedido_Venda,
            this.layoutControlItem_Quem_Retirou,
            this.layoutControlItem_Condicao_Pagamento,
            this.emptySpaceItem_Bloco});
            this.layoutControlGroup_Bloco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Bloco.Name = "layoutControlGroup_Bloco";
            this.layoutControlGroup_Bloco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Bloco.Size = new System.Drawing.Size(640, 140);
            this.layoutControlGroup_Bloco.Text = "Identificação";
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(191, 24);
            this.layoutControlItem_Codigo.Text = "Número:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.textEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(191, 0);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.textEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(386, 0);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem_Situacao.Text = "Situação:";
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.textEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.textEdit_Tipo_Movimento;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(314, 24);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.textEdit_Vendedor;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem_Vendedor.Text = "Vendedor:";
            this.layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Pedido_Venda
            // 
            this.layoutControlItem_Pedido_Venda.Control = this.textEdit_Pedido_Venda;
            this.layoutControlItem_Pedido_Venda.Location = new System.Drawing.Point(314, 48);
            this.layoutControlItem_Pedido_Venda.Name = "layoutControlItem_Pedido_Venda";
            this.layoutControlItem_Pedido_Venda.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Pedido_Venda.Text = "Pedido de Venda:";
            this.layoutControlItem_Pedido_Venda.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Quem_Retirou
            // 
            this.layoutControlItem_Quem_Retirou.Control = this.textEdit_Quem_Retirou;
            this.layoutControlItem_Quem_Retirou.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Quem_Retirou.Name = "layoutControlItem_Quem_Retirou";
            this.layoutControlItem_Quem_Retirou.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem_Quem_Retirou.Text = "Quem Retirou:";
            this.layoutControlItem_Quem_Retirou.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Condicao_Pagamento
            // 
            this.layoutControlItem_Condicao_Pagamento.Control = this.textEdit_Condicao_Pagamento;
            this.layoutControlItem_Condicao_Pagamento.Location = new System.Drawing.Point(314, 72);
            this.layoutControlItem_Condicao_Pagamento.Name = "layoutControlItem_Condicao_Pagamento";
            this.layoutControlItem_Condicao_Pagamento.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Condicao_Pagamento.Text = "Condição de Pagamento:";
            this.layoutControlItem_Condicao_Pagamento.TextSize = new System.Drawing.Size(120, 13);
            // 
            // emptySpaceItem_Bloco
            // 
            this.emptySpaceItem_Bloco.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem_Bloco.Name = "emptySpaceItem_Bloco";
            this.emptySpaceItem_Bloco.Size = new System.Drawing.Size(630, 13);
            // 
            // uscVale_Detalhe_Geral_Identificacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVale_Detalhe_Geral_Identificacao";
            this.Size = new System.Drawing.Size(640, 140);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Venda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quem_Retirou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Condicao_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quem_Retirou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Filial;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Movimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Vendedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Venda;
        private DevExpress.XtraEditors.TextEdit textEdit_Quem_Retirou;
        private DevExpress.XtraEditors.TextEdit textEdit_Condicao_Pagamento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quem_Retirou;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao_Pagamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Bloco;
    }
}
