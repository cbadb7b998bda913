namespace BriveVan._Especifico.Renlatra.Formacao_Preco
{
    partial class frmFormacao_Preco_Renlatra_Lote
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
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Cotacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Cotacao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Cotacao_Dia = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Fator = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Fator = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Markup = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Markup = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Negociacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Negociacao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Comissao_1 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Comissao_1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Comissao_2 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Comissao_2 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Custo_Cadastro = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Marcar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Itens = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explicacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Cotacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Cotacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_btn_Cotacao_Dia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Fator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Fator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Markup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Markup = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Linha_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_chk_Negociacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Negociacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Comissao_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Comissao_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Comissao_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_txt_Comissao_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_chk_Custo_Cadastro = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Linha_2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_btn_Marcar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_btn_Desmarcar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Linha_3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Markup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Negociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Negociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comissao_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comissao_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custo_Cadastro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Cotacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Cotacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Cotacao_Dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Fator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Fator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Markup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Markup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Negociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Negociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Comissao_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Comissao_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Comissao_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Comissao_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Custo_Cadastro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Marcar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Desmarcar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Explicacao);
            this.layoutControl1.Controls.Add(this.checkEdit_Cotacao);
            this.layoutControl1.Controls.Add(this.textEdit_Cotacao);
            this.layoutControl1.Controls.Add(this.simpleButton_Cotacao_Dia);
            this.layoutControl1.Controls.Add(this.checkEdit_Fator);
            this.layoutControl1.Controls.Add(this.textEdit_Fator);
            this.layoutControl1.Controls.Add(this.checkEdit_Markup);
            this.layoutControl1.Controls.Add(this.textEdit_Markup);
            this.layoutControl1.Controls.Add(this.checkEdit_Negociacao);
            this.layoutControl1.Controls.Add(this.textEdit_Negociacao);
            this.layoutControl1.Controls.Add(this.checkEdit_Comissao_1);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_1);
            this.layoutControl1.Controls.Add(this.checkEdit_Comissao_2);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_2);
            this.layoutControl1.Controls.Add(this.checkEdit_Custo_Cadastro);
            this.layoutControl1.Controls.Add(this.simpleButton_Marcar);
            this.layoutControl1.Controls.Add(this.simpleButton_Desmarcar);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1180, 572);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AllowHtmlString = true;
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Explicacao.StyleController = this.layoutControl1;
            this.labelControl_Explicacao.TabIndex = 19;
            this.labelControl_Explicacao.Text = "Explicação";
            // 
            // checkEdit_Cotacao
            // 
            this.checkEdit_Cotacao.Location = new System.Drawing.Point(14, 31);
            this.checkEdit_Cotacao.Name = "checkEdit_Cotacao";
            this.checkEdit_Cotacao.Properties.Caption = "Cotação:";
            this.checkEdit_Cotacao.Size = new System.Drawing.Size(106, 22);
            this.checkEdit_Cotacao.StyleController = this.layoutControl1;
            this.checkEdit_Cotacao.TabIndex = 0;
            // 
            // textEdit_Cotacao
            // 
            this.textEdit_Cotacao.Location = new System.Drawing.Point(124, 31);
            this.textEdit_Cotacao.Name = "textEdit_Cotacao";
            this.textEdit_Cotacao.Size = new System.Drawing.Size(96, 22);
            this.textEdit_Cotacao.StyleController = this.layoutControl1;
            this.textEdit_Cotacao.TabIndex = 1;
            // 
            // simpleButton_Cotacao_Dia
            // 
            this.simpleButton_Cotacao_Dia.Location = new System.Drawing.Point(224, 31);
            this.simpleButton_Cotacao_Dia.Name = "simpleButton_Cotacao_Dia";
            this.simpleButton_Cotacao_Dia.Text = "Cotação do Dia";
            this.simpleButton_Cotacao_Dia.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Cotacao_Dia.StyleController = this.layoutControl1;
            this.simpleButton_Cotacao_Dia.TabIndex = 2;
            // 
            // checkEdit_Fator
            // 
            this.checkEdit_Fator.Location = new System.Drawing.Point(334, 31);
            this.checkEdit_Fator.Name = "checkEdit_Fator";
            this.checkEdit_Fator.Properties.Caption = "Fator de Importação (%):";
            this.checkEdit_Fator.Size = new System.Drawing.Size(156, 22);
            this.checkEdit_Fator.StyleController = this.layoutControl1;
            this.checkEdit_Fator.TabIndex = 3;
            // 
            // textEdit_Fator
            // 
            this.textEdit_Fator.Location = new System.Drawing.Point(494, 31);
            this.textEdit_Fator.Name = "textEdit_Fator";
            this.textEdit_Fator.Size = new System.Drawing.Size(86, 22);
            this.textEdit_Fator.StyleController = this.layoutControl1;
            this.textEdit_Fator.TabIndex = 4;
            // 
            // checkEdit_Markup
            // 
            this.checkEdit_Markup.Location = new System.Drawing.Point(584, 31);
            this.checkEdit_Markup.Name = "checkEdit_Markup";
            this.checkEdit_Markup.Properties.Caption = "Markup (%):";
            this.checkEdit_Markup.Size = new System.Drawing.Size(96, 22);
            this.checkEdit_Markup.StyleController = this.layoutControl1;
            this.checkEdit_Markup.TabIndex = 5;
            // 
            // textEdit_Markup
            // 
            this.textEdit_Markup.Location = new System.Drawing.Point(684, 31);
            this.textEdit_Markup.Name = "textEdit_Markup";
            this.textEdit_Markup.Size = new System.Drawing.Size(86, 22);
            this.textEdit_Markup.StyleController = this.layoutControl1;
            this.textEdit_Markup.TabIndex = 6;
            // 
            // checkEdit_Negociacao
            // 
            this.checkEdit_Negociacao.Location = new System.Drawing.Point(14, 57);
            this.checkEdit_Negociacao.Name = "checkEdit_Negociacao";
            this.checkEdit_Negociacao.Properties.Caption = "Negociação (%):";
            this.checkEdit_Negociacao.Size = new System.Drawing.Size(106, 22);
            this.checkEdit_Negociacao.StyleController = this.layoutControl1;
            this.checkEdit_Negociacao.TabIndex = 7;
            // 
            // textEdit_Negociacao
            // 
            this.textEdit_Negociacao.Location = new System.Drawing.Point(124, 57);
            this.textEdit_Negociacao.Name = "textEdit_Negociacao";
            this.textEdit_Negociacao.Size = new System.Drawing.Size(96, 22);
            this.textEdit_Negociacao.StyleController = this.layoutControl1;
            this.textEdit_Negociacao.TabIndex = 8;
            // 
            // checkEdit_Comissao_1
            // 
            this.checkEdit_Comissao_1.Location = new System.Drawing.Point(224, 57);
            this.checkEdit_Comissao_1.Name = "checkEdit_Comissao_1";
            this.checkEdit_Comissao_1.Properties.Caption = "Comissão Vendedor 1 (%):";
            this.checkEdit_Comissao_1.Size = new System.Drawing.Size(166, 22);
            this.checkEdit_Comissao_1.StyleController = this.layoutControl1;
            this.checkEdit_Comissao_1.TabIndex = 9;
            // 
            // textEdit_Comissao_1
            // 
            this.textEdit_Comissao_1.Location = new System.Drawing.Point(394, 57);
            this.textEdit_Comissao_1.Name = "textEdit_Comissao_1";
            this.textEdit_Comissao_1.Size = new System.Drawing.Size(86, 22);
            this.textEdit_Comissao_1.StyleController = this.layoutControl1;
            this.textEdit_Comissao_1.TabIndex = 10;
            // 
            // checkEdit_Comissao_2
            // 
            this.checkEdit_Comissao_2.Location = new System.Drawing.Point(484, 57);
            this.checkEdit_Comissao_2.Name = "checkEdit_Comissao_2";
            this.checkEdit_Comissao_2.Properties.Caption = "Comissão Vendedor 2 (%):";
            this.checkEdit_Comissao_2.Size = new System.Drawing.Size(166, 22);
            this.checkEdit_Comissao_2.StyleController = this.layoutControl1;
            this.checkEdit_Comissao_2.TabIndex = 11;
            // 
            // textEdit_Comissao_2
            // 
            this.textEdit_Comissao_2.Location = new System.Drawing.Point(654, 57);
            this.textEdit_Comissao_2.Name = "textEdit_Comissao_2";
            this.textEdit_Comissao_2.Size = new System.Drawing.Size(86, 22);
            this.textEdit_Comissao_2.StyleController = this.layoutControl1;
            this.textEdit_Comissao_2.TabIndex = 12;
            // 
            // checkEdit_Custo_Cadastro
            // 
            this.checkEdit_Custo_Cadastro.Location = new System.Drawing.Point(744, 57);
            this.checkEdit_Custo_Cadastro.Name = "checkEdit_Custo_Cadastro";
            this.checkEdit_Custo_Cadastro.Properties.Caption = "Custo NET do cadastro do produto";
            this.checkEdit_Custo_Cadastro.Size = new System.Drawing.Size(226, 22);
            this.checkEdit_Custo_Cadastro.StyleController = this.layoutControl1;
            this.checkEdit_Custo_Cadastro.TabIndex = 13;
            // 
            // simpleButton_Marcar
            // 
            this.simpleButton_Marcar.Location = new System.Drawing.Point(14, 83);
            this.simpleButton_Marcar.Name = "simpleButton_Marcar";
            this.simpleButton_Marcar.Text = "Marcar Todos";
            this.simpleButton_Marcar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Marcar.StyleController = this.layoutControl1;
            this.simpleButton_Marcar.TabIndex = 14;
            // 
            // simpleButton_Desmarcar
            // 
            this.simpleButton_Desmarcar.Location = new System.Drawing.Point(134, 83);
            this.simpleButton_Desmarcar.Name = "simpleButton_Desmarcar";
            this.simpleButton_Desmarcar.Text = "Desmarcar Todos";
            this.simpleButton_Desmarcar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Desmarcar.StyleController = this.layoutControl1;
            this.simpleButton_Desmarcar.TabIndex = 15;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(14, 109);
            this.gridControl_Itens.MainView = this.bandedGridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1156, 436);
            this.gridControl_Itens.TabIndex = 16;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Itens});
            // 
            // bandedGridView_Itens
            // 
            this.bandedGridView_Itens.GridControl = this.gridControl_Itens;
            this.bandedGridView_Itens.Name = "bandedGridView_Itens";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 549);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1156, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 20;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explicacao,
            this.layoutControlItem_chk_Cotacao,
            this.layoutControlItem_txt_Cotacao,
            this.layoutControlItem_btn_Cotacao_Dia,
            this.layoutControlItem_chk_Fator,
            this.layoutControlItem_txt_Fator,
            this.layoutControlItem_chk_Markup,
            this.layoutControlItem_txt_Markup,
            this.emptySpaceItem_Linha_1,
            this.layoutControlItem_chk_Negociacao,
            this.layoutControlItem_txt_Negociacao,
            this.layoutControlItem_chk_Comissao_1,
            this.layoutControlItem_txt_Comissao_1,
            this.layoutControlItem_chk_Comissao_2,
            this.layoutControlItem_txt_Comissao_2,
            this.layoutControlItem_chk_Custo_Cadastro,
            this.emptySpaceItem_Linha_2,
            this.layoutControlItem_btn_Marcar,
            this.layoutControlItem_btn_Desmarcar,
            this.emptySpaceItem_Linha_3,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Resumo});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1180, 572);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explicacao
            // 
            this.layoutControlItem_Explicacao.Control = this.labelControl_Explicacao;
            this.layoutControlItem_Explicacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Explicacao.Name = "layoutControlItem_Explicacao";
            this.layoutControlItem_Explicacao.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Explicacao.TextVisible = false;
            // 
            // layoutControlItem_chk_Cotacao
            // 
            this.layoutControlItem_chk_Cotacao.Control = this.checkEdit_Cotacao;
            this.layoutControlItem_chk_Cotacao.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_chk_Cotacao.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Cotacao.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Cotacao.Name = "layoutControlItem_chk_Cotacao";
            this.layoutControlItem_chk_Cotacao.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Cotacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Cotacao.TextVisible = false;
            // 
            // layoutControlItem_txt_Cotacao
            // 
            this.layoutControlItem_txt_Cotacao.Control = this.textEdit_Cotacao;
            this.layoutControlItem_txt_Cotacao.Location = new System.Drawing.Point(110, 17);
            this.layoutControlItem_txt_Cotacao.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Cotacao.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Cotacao.Name = "layoutControlItem_txt_Cotacao";
            this.layoutControlItem_txt_Cotacao.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Cotacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Cotacao.TextVisible = false;
            // 
            // layoutControlItem_btn_Cotacao_Dia
            // 
            this.layoutControlItem_btn_Cotacao_Dia.Control = this.simpleButton_Cotacao_Dia;
            this.layoutControlItem_btn_Cotacao_Dia.Location = new System.Drawing.Point(210, 17);
            this.layoutControlItem_btn_Cotacao_Dia.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_btn_Cotacao_Dia.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_btn_Cotacao_Dia.Name = "layoutControlItem_btn_Cotacao_Dia";
            this.layoutControlItem_btn_Cotacao_Dia.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_btn_Cotacao_Dia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_btn_Cotacao_Dia.TextVisible = false;
            // 
            // layoutControlItem_chk_Fator
            // 
            this.layoutControlItem_chk_Fator.Control = this.checkEdit_Fator;
            this.layoutControlItem_chk_Fator.Location = new System.Drawing.Point(320, 17);
            this.layoutControlItem_chk_Fator.MaxSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_chk_Fator.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_chk_Fator.Name = "layoutControlItem_chk_Fator";
            this.layoutControlItem_chk_Fator.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_chk_Fator.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Fator.TextVisible = false;
            // 
            // layoutControlItem_txt_Fator
            // 
            this.layoutControlItem_txt_Fator.Control = this.textEdit_Fator;
            this.layoutControlItem_txt_Fator.Location = new System.Drawing.Point(480, 17);
            this.layoutControlItem_txt_Fator.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Fator.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Fator.Name = "layoutControlItem_txt_Fator";
            this.layoutControlItem_txt_Fator.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Fator.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Fator.TextVisible = false;
            // 
            // layoutControlItem_chk_Markup
            // 
            this.layoutControlItem_chk_Markup.Control = this.checkEdit_Markup;
            this.layoutControlItem_chk_Markup.Location = new System.Drawing.Point(570, 17);
            this.layoutControlItem_chk_Markup.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_chk_Markup.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_chk_Markup.Name = "layoutControlItem_chk_Markup";
            this.layoutControlItem_chk_Markup.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_chk_Markup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Markup.TextVisible = false;
            // 
            // layoutControlItem_txt_Markup
            // 
            this.layoutControlItem_txt_Markup.Control = this.textEdit_Markup;
            this.layoutControlItem_txt_Markup.Location = new System.Drawing.Point(670, 17);
            this.layoutControlItem_txt_Markup.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Markup.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Markup.Name = "layoutControlItem_txt_Markup";
            this.layoutControlItem_txt_Markup.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Markup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Markup.TextVisible = false;
            // 
            // emptySpaceItem_Linha_1
            // 
            this.emptySpaceItem_Linha_1.Location = new System.Drawing.Point(760, 17);
            this.emptySpaceItem_Linha_1.Name = "emptySpaceItem_Linha_1";
            this.emptySpaceItem_Linha_1.Size = new System.Drawing.Size(400, 26);
            // 
            // layoutControlItem_chk_Negociacao
            // 
            this.layoutControlItem_chk_Negociacao.Control = this.checkEdit_Negociacao;
            this.layoutControlItem_chk_Negociacao.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem_chk_Negociacao.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Negociacao.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Negociacao.Name = "layoutControlItem_chk_Negociacao";
            this.layoutControlItem_chk_Negociacao.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_chk_Negociacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Negociacao.TextVisible = false;
            // 
            // layoutControlItem_txt_Negociacao
            // 
            this.layoutControlItem_txt_Negociacao.Control = this.textEdit_Negociacao;
            this.layoutControlItem_txt_Negociacao.Location = new System.Drawing.Point(110, 43);
            this.layoutControlItem_txt_Negociacao.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Negociacao.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Negociacao.Name = "layoutControlItem_txt_Negociacao";
            this.layoutControlItem_txt_Negociacao.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_txt_Negociacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Negociacao.TextVisible = false;
            // 
            // layoutControlItem_chk_Comissao_1
            // 
            this.layoutControlItem_chk_Comissao_1.Control = this.checkEdit_Comissao_1;
            this.layoutControlItem_chk_Comissao_1.Location = new System.Drawing.Point(210, 43);
            this.layoutControlItem_chk_Comissao_1.MaxSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_1.MinSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_1.Name = "layoutControlItem_chk_Comissao_1";
            this.layoutControlItem_chk_Comissao_1.Size = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Comissao_1.TextVisible = false;
            // 
            // layoutControlItem_txt_Comissao_1
            // 
            this.layoutControlItem_txt_Comissao_1.Control = this.textEdit_Comissao_1;
            this.layoutControlItem_txt_Comissao_1.Location = new System.Drawing.Point(380, 43);
            this.layoutControlItem_txt_Comissao_1.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_1.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_1.Name = "layoutControlItem_txt_Comissao_1";
            this.layoutControlItem_txt_Comissao_1.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Comissao_1.TextVisible = false;
            // 
            // layoutControlItem_chk_Comissao_2
            // 
            this.layoutControlItem_chk_Comissao_2.Control = this.checkEdit_Comissao_2;
            this.layoutControlItem_chk_Comissao_2.Location = new System.Drawing.Point(470, 43);
            this.layoutControlItem_chk_Comissao_2.MaxSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_2.MinSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_2.Name = "layoutControlItem_chk_Comissao_2";
            this.layoutControlItem_chk_Comissao_2.Size = new System.Drawing.Size(170, 26);
            this.layoutControlItem_chk_Comissao_2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Comissao_2.TextVisible = false;
            // 
            // layoutControlItem_txt_Comissao_2
            // 
            this.layoutControlItem_txt_Comissao_2.Control = this.textEdit_Comissao_2;
            this.layoutControlItem_txt_Comissao_2.Location = new System.Drawing.Point(640, 43);
            this.layoutControlItem_txt_Comissao_2.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_2.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_2.Name = "layoutControlItem_txt_Comissao_2";
            this.layoutControlItem_txt_Comissao_2.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem_txt_Comissao_2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_txt_Comissao_2.TextVisible = false;
            // 
            // layoutControlItem_chk_Custo_Cadastro
            // 
            this.layoutControlItem_chk_Custo_Cadastro.Control = this.checkEdit_Custo_Cadastro;
            this.layoutControlItem_chk_Custo_Cadastro.Location = new System.Drawing.Point(730, 43);
            this.layoutControlItem_chk_Custo_Cadastro.MaxSize = new System.Drawing.Size(230, 26);
            this.layoutControlItem_chk_Custo_Cadastro.MinSize = new System.Drawing.Size(230, 26);
            this.layoutControlItem_chk_Custo_Cadastro.Name = "layoutControlItem_chk_Custo_Cadastro";
            this.layoutControlItem_chk_Custo_Cadastro.Size = new System.Drawing.Size(230, 26);
            this.layoutControlItem_chk_Custo_Cadastro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_chk_Custo_Cadastro.TextVisible = false;
            // 
            // emptySpaceItem_Linha_2
            // 
            this.emptySpaceItem_Linha_2.Location = new System.Drawing.Point(960, 43);
            this.emptySpaceItem_Linha_2.Name = "emptySpaceItem_Linha_2";
            this.emptySpaceItem_Linha_2.Size = new System.Drawing.Size(200, 26);
            // 
            // layoutControlItem_btn_Marcar
            // 
            this.layoutControlItem_btn_Marcar.Control = this.simpleButton_Marcar;
            this.layoutControlItem_btn_Marcar.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem_btn_Marcar.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Marcar.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Marcar.Name = "layoutControlItem_btn_Marcar";
            this.layoutControlItem_btn_Marcar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Marcar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_btn_Marcar.TextVisible = false;
            // 
            // layoutControlItem_btn_Desmarcar
            // 
            this.layoutControlItem_btn_Desmarcar.Control = this.simpleButton_Desmarcar;
            this.layoutControlItem_btn_Desmarcar.Location = new System.Drawing.Point(120, 69);
            this.layoutControlItem_btn_Desmarcar.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Desmarcar.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Desmarcar.Name = "layoutControlItem_btn_Desmarcar";
            this.layoutControlItem_btn_Desmarcar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_btn_Desmarcar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_btn_Desmarcar.TextVisible = false;
            // 
            // emptySpaceItem_Linha_3
            // 
            this.emptySpaceItem_Linha_3.Location = new System.Drawing.Point(240, 69);
            this.emptySpaceItem_Linha_3.Name = "emptySpaceItem_Linha_3";
            this.emptySpaceItem_Linha_3.Size = new System.Drawing.Size(920, 26);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1160, 440);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 535);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1160, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // frmFormacao_Preco_Renlatra_Lote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 572);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmFormacao_Preco_Renlatra_Lote";
            this.Text = "Formação de Preço em Lote";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Markup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Negociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Negociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comissao_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comissao_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custo_Cadastro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Cotacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Cotacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Cotacao_Dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Fator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Fator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Markup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Markup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Negociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Negociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Comissao_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Comissao_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Comissao_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_txt_Comissao_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_chk_Custo_Cadastro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Marcar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_btn_Desmarcar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cotacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Cotacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cotacao_Dia;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fator;
        private DevExpress.XtraEditors.TextEdit textEdit_Fator;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Markup;
        private DevExpress.XtraEditors.TextEdit textEdit_Markup;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Negociacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Negociacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Comissao_1;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Comissao_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Custo_Cadastro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Itens;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explicacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_btn_Cotacao_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Fator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Fator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Markup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Markup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Negociacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Negociacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Comissao_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Comissao_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Comissao_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_txt_Comissao_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_chk_Custo_Cadastro;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_btn_Marcar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_btn_Desmarcar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
    }
}
