namespace BriveVan._Especifico.Renlatra.Formacao_Preco
{
    partial class frmFormacao_Preco_Renlatra
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Custo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fator = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cotacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Markup = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Negociacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comissao_1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comissao_2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Preco_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Aliquota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Base = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Efetivo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Preco_Venda = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cotacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Markup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Negociacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Efetivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PIS_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Venda = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Negociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Efetivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Venda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cotacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Markup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Negociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Efetivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            this.SuspendLayout();

            // layoutControl_Principal
            this.layoutControl_Principal.Controls.Add(this.textEdit_Custo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fator);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Cotacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Markup);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Negociacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Comissao_1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Comissao_2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Liquido);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Aliquota);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Base);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Efetivo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PIS_COFINS);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Venda);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(460, 346);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";

            // campos
            this.textEdit_Custo.Location = new System.Drawing.Point(190, 4);
            this.textEdit_Custo.Name = "textEdit_Custo";
            this.textEdit_Custo.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Custo.StyleController = this.layoutControl_Principal;
            this.textEdit_Custo.TabIndex = 0;

            this.textEdit_Fator.Location = new System.Drawing.Point(190, 28);
            this.textEdit_Fator.Name = "textEdit_Fator";
            this.textEdit_Fator.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Fator.StyleController = this.layoutControl_Principal;
            this.textEdit_Fator.TabIndex = 1;

            this.textEdit_Cotacao.Location = new System.Drawing.Point(190, 52);
            this.textEdit_Cotacao.Name = "textEdit_Cotacao";
            this.textEdit_Cotacao.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Cotacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Cotacao.TabIndex = 2;

            this.textEdit_Markup.Location = new System.Drawing.Point(190, 76);
            this.textEdit_Markup.Name = "textEdit_Markup";
            this.textEdit_Markup.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Markup.StyleController = this.layoutControl_Principal;
            this.textEdit_Markup.TabIndex = 3;

            this.textEdit_Negociacao.Location = new System.Drawing.Point(190, 100);
            this.textEdit_Negociacao.Name = "textEdit_Negociacao";
            this.textEdit_Negociacao.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Negociacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Negociacao.TabIndex = 4;

            this.textEdit_Comissao_1.Location = new System.Drawing.Point(190, 124);
            this.textEdit_Comissao_1.Name = "textEdit_Comissao_1";
            this.textEdit_Comissao_1.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Comissao_1.StyleController = this.layoutControl_Principal;
            this.textEdit_Comissao_1.TabIndex = 5;

            this.textEdit_Comissao_2.Location = new System.Drawing.Point(190, 148);
            this.textEdit_Comissao_2.Name = "textEdit_Comissao_2";
            this.textEdit_Comissao_2.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Comissao_2.StyleController = this.layoutControl_Principal;
            this.textEdit_Comissao_2.TabIndex = 6;

            this.textEdit_Preco_Liquido.Location = new System.Drawing.Point(190, 172);
            this.textEdit_Preco_Liquido.Name = "textEdit_Preco_Liquido";
            this.textEdit_Preco_Liquido.Properties.ReadOnly = true;
            this.textEdit_Preco_Liquido.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Preco_Liquido.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Liquido.TabIndex = 17;
            this.textEdit_Preco_Liquido.TabStop = false;

            this.textEdit_ICMS_Aliquota.Location = new System.Drawing.Point(190, 196);
            this.textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
            this.textEdit_ICMS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_ICMS_Aliquota.Size = new System.Drawing.Size(150, 20);
            this.textEdit_ICMS_Aliquota.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Aliquota.TabIndex = 18;
            this.textEdit_ICMS_Aliquota.TabStop = false;

            this.textEdit_ICMS_Base.Location = new System.Drawing.Point(190, 220);
            this.textEdit_ICMS_Base.Name = "textEdit_ICMS_Base";
            this.textEdit_ICMS_Base.Properties.ReadOnly = true;
            this.textEdit_ICMS_Base.Size = new System.Drawing.Size(150, 20);
            this.textEdit_ICMS_Base.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Base.TabIndex = 19;
            this.textEdit_ICMS_Base.TabStop = false;

            this.textEdit_ICMS_Efetivo.Location = new System.Drawing.Point(190, 244);
            this.textEdit_ICMS_Efetivo.Name = "textEdit_ICMS_Efetivo";
            this.textEdit_ICMS_Efetivo.Properties.ReadOnly = true;
            this.textEdit_ICMS_Efetivo.Size = new System.Drawing.Size(150, 20);
            this.textEdit_ICMS_Efetivo.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Efetivo.TabIndex = 20;
            this.textEdit_ICMS_Efetivo.TabStop = false;

            this.textEdit_PIS_COFINS.Location = new System.Drawing.Point(190, 268);
            this.textEdit_PIS_COFINS.Name = "textEdit_PIS_COFINS";
            this.textEdit_PIS_COFINS.Properties.ReadOnly = true;
            this.textEdit_PIS_COFINS.Size = new System.Drawing.Size(150, 20);
            this.textEdit_PIS_COFINS.StyleController = this.layoutControl_Principal;
            this.textEdit_PIS_COFINS.TabIndex = 21;
            this.textEdit_PIS_COFINS.TabStop = false;

            this.textEdit_Preco_Venda.Location = new System.Drawing.Point(190, 292);
            this.textEdit_Preco_Venda.Name = "textEdit_Preco_Venda";
            this.textEdit_Preco_Venda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Preco_Venda.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Preco_Venda.Properties.ReadOnly = true;
            this.textEdit_Preco_Venda.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Preco_Venda.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Venda.TabIndex = 22;
            this.textEdit_Preco_Venda.TabStop = false;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Custo,
            this.layoutControlItem_Fator,
            this.layoutControlItem_Cotacao,
            this.layoutControlItem_Markup,
            this.layoutControlItem_Negociacao,
            this.layoutControlItem_Comissao_1,
            this.layoutControlItem_Comissao_2,
            this.layoutControlItem_Preco_Liquido,
            this.layoutControlItem_ICMS_Aliquota,
            this.layoutControlItem_ICMS_Base,
            this.layoutControlItem_ICMS_Efetivo,
            this.layoutControlItem_PIS_COFINS,
            this.layoutControlItem_Preco_Venda,
            this.layoutControlItem_Aviso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(460, 346);
            this.Root.TextVisible = false;

            // items
            this.layoutControlItem_Custo.Control = this.textEdit_Custo;
            this.layoutControlItem_Custo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Custo.Name = "layoutControlItem_Custo";
            this.layoutControlItem_Custo.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Custo.Text = "Custo NET:";
            this.layoutControlItem_Custo.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Fator.Control = this.textEdit_Fator;
            this.layoutControlItem_Fator.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Fator.Name = "layoutControlItem_Fator";
            this.layoutControlItem_Fator.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Fator.Text = "Fator de Importação (%):";
            this.layoutControlItem_Fator.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Cotacao.Control = this.textEdit_Cotacao;
            this.layoutControlItem_Cotacao.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Cotacao.Name = "layoutControlItem_Cotacao";
            this.layoutControlItem_Cotacao.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Cotacao.Text = "Cotação:";
            this.layoutControlItem_Cotacao.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Markup.Control = this.textEdit_Markup;
            this.layoutControlItem_Markup.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Markup.Name = "layoutControlItem_Markup";
            this.layoutControlItem_Markup.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Markup.Text = "Markup (%):";
            this.layoutControlItem_Markup.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Negociacao.Control = this.textEdit_Negociacao;
            this.layoutControlItem_Negociacao.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Negociacao.Name = "layoutControlItem_Negociacao";
            this.layoutControlItem_Negociacao.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Negociacao.Text = "Negociação (%):";
            this.layoutControlItem_Negociacao.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Comissao_1.Control = this.textEdit_Comissao_1;
            this.layoutControlItem_Comissao_1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Comissao_1.Name = "layoutControlItem_Comissao_1";
            this.layoutControlItem_Comissao_1.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Comissao_1.Text = "Comissão Vendedor 1 (%):";
            this.layoutControlItem_Comissao_1.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Comissao_2.Control = this.textEdit_Comissao_2;
            this.layoutControlItem_Comissao_2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Comissao_2.Name = "layoutControlItem_Comissao_2";
            this.layoutControlItem_Comissao_2.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Comissao_2.Text = "Comissão Vendedor 2 (%):";
            this.layoutControlItem_Comissao_2.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Preco_Liquido.Control = this.textEdit_Preco_Liquido;
            this.layoutControlItem_Preco_Liquido.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Preco_Liquido.Name = "layoutControlItem_Preco_Liquido";
            this.layoutControlItem_Preco_Liquido.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Preco_Liquido.Text = "Preço Líquido:";
            this.layoutControlItem_Preco_Liquido.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_ICMS_Aliquota.Control = this.textEdit_ICMS_Aliquota;
            this.layoutControlItem_ICMS_Aliquota.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
            this.layoutControlItem_ICMS_Aliquota.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_ICMS_Aliquota.Text = "ICMS - Alíquota (%):";
            this.layoutControlItem_ICMS_Aliquota.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_ICMS_Base.Control = this.textEdit_ICMS_Base;
            this.layoutControlItem_ICMS_Base.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem_ICMS_Base.Name = "layoutControlItem_ICMS_Base";
            this.layoutControlItem_ICMS_Base.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_ICMS_Base.Text = "ICMS - Base (%):";
            this.layoutControlItem_ICMS_Base.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_ICMS_Efetivo.Control = this.textEdit_ICMS_Efetivo;
            this.layoutControlItem_ICMS_Efetivo.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem_ICMS_Efetivo.Name = "layoutControlItem_ICMS_Efetivo";
            this.layoutControlItem_ICMS_Efetivo.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_ICMS_Efetivo.Text = "ICMS - Alíquota Efetiva (%):";
            this.layoutControlItem_ICMS_Efetivo.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_PIS_COFINS.Control = this.textEdit_PIS_COFINS;
            this.layoutControlItem_PIS_COFINS.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem_PIS_COFINS.Name = "layoutControlItem_PIS_COFINS";
            this.layoutControlItem_PIS_COFINS.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_PIS_COFINS.Text = "PIS/COFINS (%):";
            this.layoutControlItem_PIS_COFINS.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Preco_Venda.Control = this.textEdit_Preco_Venda;
            this.layoutControlItem_Preco_Venda.Location = new System.Drawing.Point(0, 288);
            this.layoutControlItem_Preco_Venda.Name = "layoutControlItem_Preco_Venda";
            this.layoutControlItem_Preco_Venda.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Preco_Venda.Text = "Preço de Venda:";
            this.layoutControlItem_Preco_Venda.TextSize = new System.Drawing.Size(182, 13);

            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(456, 30);
            this.layoutControlItem_Aviso.TextVisible = false;

            this.labelControl_Aviso.AllowHtmlString = true;
            this.labelControl_Aviso.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl_Aviso.Appearance.Options.UseForeColor = true;
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 318);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(452, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Principal;
            this.labelControl_Aviso.TabIndex = 30;
            this.labelControl_Aviso.Text = "Valores padrão: procedure sp_Negocios_Venda_Renlatra_Formacao_Preco_Base.";

            // frmFormacao_Preco_Renlatra
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 346);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFormacao_Preco_Renlatra";
            this.Text = "Formação de Preço de Venda";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Negociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Efetivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Venda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cotacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Markup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Negociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Efetivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Custo;
        private DevExpress.XtraEditors.TextEdit textEdit_Fator;
        private DevExpress.XtraEditors.TextEdit textEdit_Cotacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Markup;
        private DevExpress.XtraEditors.TextEdit textEdit_Negociacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_1;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Aliquota;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Base;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Efetivo;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Venda;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Markup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Negociacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Aliquota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Base;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Efetivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Venda;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
    }
}
