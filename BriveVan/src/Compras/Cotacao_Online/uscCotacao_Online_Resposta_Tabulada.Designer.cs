namespace BriveVan.Compras.Cotacao_Online
{
    partial class uscCotacao_Online_Resposta_Tabulada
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCotacao_Online_Resposta_Tabulada));
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl_Detalhe = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Retorno_DA_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_DA_Perc = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Orcamento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Prazo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_UN = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Condicao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Qtde = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Validade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Fone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Fornecedor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Contato = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_UF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retorno_Data = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Retorno_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DA_Perc = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DA_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).BeginInit();
            this.layoutControl_Detalhe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_DA_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_DA_Perc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Orcamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Prazo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_UN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Condicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Qtde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Fone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Contato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Retorno_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DA_Perc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DA_Valor)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(5, 26);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(967, 226);
            this.gridControl_Itens.TabIndex = 5;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn_Vencedor});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "conit_id";
            this.gridColumn4.FieldName = "Conit_ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "UN";
            this.gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Obs Internas";
            this.gridColumn5.FieldName = "conit_obs_interna";
            this.gridColumn5.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn_Vencedor
            // 
            this.gridColumn_Vencedor.Caption = "Vencedor";
            this.gridColumn_Vencedor.FieldName = "conit_ganhador_dist_fkey";
            this.gridColumn_Vencedor.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Vencedor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn_Vencedor.ImageOptions.SvgImage")));
            this.gridColumn_Vencedor.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn_Vencedor.Name = "gridColumn_Vencedor";
            this.gridColumn_Vencedor.Visible = true;
            this.gridColumn_Vencedor.VisibleIndex = 4;
            this.gridColumn_Vencedor.Width = 90;
            // 
            // layoutControl_Detalhe
            // 
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_DA_Valor);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_DA_Perc);
            this.layoutControl_Detalhe.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Orcamento);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_IPI);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_ICMS);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Prazo);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Total);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Unitario);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_UN);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Frete);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Condicao);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Qtde);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Codigo);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Validade);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Fone);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Email);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Fornecedor);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Contato);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_UF);
            this.layoutControl_Detalhe.Controls.Add(this.textEdit_Retorno_Data);
            this.layoutControl_Detalhe.Controls.Add(this.memoEdit_Retorno_Observacoes);
            this.layoutControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Detalhe.Name = "layoutControl_Detalhe";
            this.layoutControl_Detalhe.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(414, 433, 650, 400);
            this.layoutControl_Detalhe.Root = this.Root;
            this.layoutControl_Detalhe.Size = new System.Drawing.Size(977, 471);
            this.layoutControl_Detalhe.TabIndex = 6;
            this.layoutControl_Detalhe.Text = "layoutControl1";
            // 
            // textEdit_Retorno_DA_Valor
            // 
            this.textEdit_Retorno_DA_Valor.Location = new System.Drawing.Point(496, 446);
            this.textEdit_Retorno_DA_Valor.Name = "textEdit_Retorno_DA_Valor";
            this.textEdit_Retorno_DA_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_DA_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_DA_Valor.Properties.ReadOnly = true;
            this.textEdit_Retorno_DA_Valor.Size = new System.Drawing.Size(78, 20);
            this.textEdit_Retorno_DA_Valor.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_DA_Valor.TabIndex = 29;
            // 
            // textEdit_Retorno_DA_Perc
            // 
            this.textEdit_Retorno_DA_Perc.Location = new System.Drawing.Point(410, 446);
            this.textEdit_Retorno_DA_Perc.Name = "textEdit_Retorno_DA_Perc";
            this.textEdit_Retorno_DA_Perc.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_DA_Perc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_DA_Perc.Properties.ReadOnly = true;
            this.textEdit_Retorno_DA_Perc.Size = new System.Drawing.Size(50, 20);
            this.textEdit_Retorno_DA_Perc.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_DA_Perc.TabIndex = 28;
            // 
            // textEdit_Retorno_Orcamento
            // 
            this.textEdit_Retorno_Orcamento.Location = new System.Drawing.Point(89, 326);
            this.textEdit_Retorno_Orcamento.Name = "textEdit_Retorno_Orcamento";
            this.textEdit_Retorno_Orcamento.Properties.ReadOnly = true;
            this.textEdit_Retorno_Orcamento.Size = new System.Drawing.Size(485, 20);
            this.textEdit_Retorno_Orcamento.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Orcamento.TabIndex = 27;
            // 
            // textEdit_Retorno_IPI
            // 
            this.textEdit_Retorno_IPI.Location = new System.Drawing.Point(317, 446);
            this.textEdit_Retorno_IPI.Name = "textEdit_Retorno_IPI";
            this.textEdit_Retorno_IPI.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_IPI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_IPI.Properties.ReadOnly = true;
            this.textEdit_Retorno_IPI.Size = new System.Drawing.Size(52, 20);
            this.textEdit_Retorno_IPI.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_IPI.TabIndex = 26;
            // 
            // textEdit_Retorno_ICMS
            // 
            this.textEdit_Retorno_ICMS.Location = new System.Drawing.Point(238, 446);
            this.textEdit_Retorno_ICMS.Name = "textEdit_Retorno_ICMS";
            this.textEdit_Retorno_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_ICMS.Properties.ReadOnly = true;
            this.textEdit_Retorno_ICMS.Size = new System.Drawing.Size(52, 20);
            this.textEdit_Retorno_ICMS.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_ICMS.TabIndex = 25;
            // 
            // textEdit_Retorno_Prazo
            // 
            this.textEdit_Retorno_Prazo.Location = new System.Drawing.Point(89, 446);
            this.textEdit_Retorno_Prazo.Name = "textEdit_Retorno_Prazo";
            this.textEdit_Retorno_Prazo.Properties.ReadOnly = true;
            this.textEdit_Retorno_Prazo.Size = new System.Drawing.Size(111, 20);
            this.textEdit_Retorno_Prazo.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Prazo.TabIndex = 24;
            // 
            // textEdit_Retorno_Total
            // 
            this.textEdit_Retorno_Total.Location = new System.Drawing.Point(387, 374);
            this.textEdit_Retorno_Total.Name = "textEdit_Retorno_Total";
            this.textEdit_Retorno_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Retorno_Total.Properties.ReadOnly = true;
            this.textEdit_Retorno_Total.Size = new System.Drawing.Size(187, 20);
            this.textEdit_Retorno_Total.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Total.TabIndex = 23;
            // 
            // textEdit_Retorno_Unitario
            // 
            this.textEdit_Retorno_Unitario.Location = new System.Drawing.Point(254, 374);
            this.textEdit_Retorno_Unitario.Name = "textEdit_Retorno_Unitario";
            this.textEdit_Retorno_Unitario.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Retorno_Unitario.Properties.ReadOnly = true;
            this.textEdit_Retorno_Unitario.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Retorno_Unitario.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Unitario.TabIndex = 22;
            // 
            // textEdit_Retorno_UN
            // 
            this.textEdit_Retorno_UN.Location = new System.Drawing.Point(509, 350);
            this.textEdit_Retorno_UN.Name = "textEdit_Retorno_UN";
            this.textEdit_Retorno_UN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_UN.Properties.ReadOnly = true;
            this.textEdit_Retorno_UN.Size = new System.Drawing.Size(65, 20);
            this.textEdit_Retorno_UN.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_UN.TabIndex = 21;
            // 
            // textEdit_Retorno_Frete
            // 
            this.textEdit_Retorno_Frete.Location = new System.Drawing.Point(89, 422);
            this.textEdit_Retorno_Frete.Name = "textEdit_Retorno_Frete";
            this.textEdit_Retorno_Frete.Properties.ReadOnly = true;
            this.textEdit_Retorno_Frete.Size = new System.Drawing.Size(485, 20);
            this.textEdit_Retorno_Frete.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Frete.TabIndex = 20;
            // 
            // textEdit_Retorno_Condicao
            // 
            this.textEdit_Retorno_Condicao.Location = new System.Drawing.Point(89, 398);
            this.textEdit_Retorno_Condicao.Name = "textEdit_Retorno_Condicao";
            this.textEdit_Retorno_Condicao.Properties.ReadOnly = true;
            this.textEdit_Retorno_Condicao.Size = new System.Drawing.Size(485, 20);
            this.textEdit_Retorno_Condicao.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Condicao.TabIndex = 19;
            // 
            // textEdit_Retorno_Qtde
            // 
            this.textEdit_Retorno_Qtde.Location = new System.Drawing.Point(89, 374);
            this.textEdit_Retorno_Qtde.Name = "textEdit_Retorno_Qtde";
            this.textEdit_Retorno_Qtde.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_Qtde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Retorno_Qtde.Properties.ReadOnly = true;
            this.textEdit_Retorno_Qtde.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Retorno_Qtde.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Qtde.TabIndex = 18;
            // 
            // textEdit_Retorno_Codigo
            // 
            this.textEdit_Retorno_Codigo.Location = new System.Drawing.Point(89, 350);
            this.textEdit_Retorno_Codigo.Name = "textEdit_Retorno_Codigo";
            this.textEdit_Retorno_Codigo.Properties.ReadOnly = true;
            this.textEdit_Retorno_Codigo.Size = new System.Drawing.Size(172, 20);
            this.textEdit_Retorno_Codigo.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Codigo.TabIndex = 17;
            // 
            // textEdit_Retorno_Validade
            // 
            this.textEdit_Retorno_Validade.Location = new System.Drawing.Point(323, 301);
            this.textEdit_Retorno_Validade.Name = "textEdit_Retorno_Validade";
            this.textEdit_Retorno_Validade.Properties.ReadOnly = true;
            this.textEdit_Retorno_Validade.Size = new System.Drawing.Size(91, 20);
            this.textEdit_Retorno_Validade.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Validade.TabIndex = 16;
            // 
            // textEdit_Retorno_Fone
            // 
            this.textEdit_Retorno_Fone.Location = new System.Drawing.Point(642, 301);
            this.textEdit_Retorno_Fone.Name = "textEdit_Retorno_Fone";
            this.textEdit_Retorno_Fone.Properties.ReadOnly = true;
            this.textEdit_Retorno_Fone.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Retorno_Fone.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Fone.TabIndex = 15;
            // 
            // textEdit_Retorno_Email
            // 
            this.textEdit_Retorno_Email.Location = new System.Drawing.Point(796, 301);
            this.textEdit_Retorno_Email.Name = "textEdit_Retorno_Email";
            this.textEdit_Retorno_Email.Properties.ReadOnly = true;
            this.textEdit_Retorno_Email.Size = new System.Drawing.Size(176, 20);
            this.textEdit_Retorno_Email.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Email.TabIndex = 14;
            // 
            // textEdit_Retorno_Fornecedor
            // 
            this.textEdit_Retorno_Fornecedor.Location = new System.Drawing.Point(5, 301);
            this.textEdit_Retorno_Fornecedor.Name = "textEdit_Retorno_Fornecedor";
            this.textEdit_Retorno_Fornecedor.Properties.ReadOnly = true;
            this.textEdit_Retorno_Fornecedor.Size = new System.Drawing.Size(223, 20);
            this.textEdit_Retorno_Fornecedor.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Fornecedor.TabIndex = 13;
            // 
            // textEdit_Retorno_Contato
            // 
            this.textEdit_Retorno_Contato.Location = new System.Drawing.Point(472, 301);
            this.textEdit_Retorno_Contato.Name = "textEdit_Retorno_Contato";
            this.textEdit_Retorno_Contato.Properties.ReadOnly = true;
            this.textEdit_Retorno_Contato.Size = new System.Drawing.Size(166, 20);
            this.textEdit_Retorno_Contato.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Contato.TabIndex = 12;
            // 
            // textEdit_Retorno_UF
            // 
            this.textEdit_Retorno_UF.Location = new System.Drawing.Point(418, 301);
            this.textEdit_Retorno_UF.Name = "textEdit_Retorno_UF";
            this.textEdit_Retorno_UF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_UF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_UF.Properties.ReadOnly = true;
            this.textEdit_Retorno_UF.Size = new System.Drawing.Size(50, 20);
            this.textEdit_Retorno_UF.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_UF.TabIndex = 11;
            // 
            // textEdit_Retorno_Data
            // 
            this.textEdit_Retorno_Data.Location = new System.Drawing.Point(232, 301);
            this.textEdit_Retorno_Data.Name = "textEdit_Retorno_Data";
            this.textEdit_Retorno_Data.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retorno_Data.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retorno_Data.Properties.ReadOnly = true;
            this.textEdit_Retorno_Data.Size = new System.Drawing.Size(87, 20);
            this.textEdit_Retorno_Data.StyleController = this.layoutControl_Detalhe;
            this.textEdit_Retorno_Data.TabIndex = 10;
            // 
            // memoEdit_Retorno_Observacoes
            // 
            this.memoEdit_Retorno_Observacoes.Location = new System.Drawing.Point(578, 344);
            this.memoEdit_Retorno_Observacoes.Name = "memoEdit_Retorno_Observacoes";
            this.memoEdit_Retorno_Observacoes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Retorno_Observacoes.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.memoEdit_Retorno_Observacoes.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Retorno_Observacoes.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Retorno_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Retorno_Observacoes.Size = new System.Drawing.Size(394, 122);
            this.memoEdit_Retorno_Observacoes.StyleController = this.layoutControl_Detalhe;
            this.memoEdit_Retorno_Observacoes.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(977, 471);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(977, 257);
            this.layoutControlGroup1.Text = "Retorno Tabulado de Preços";
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.gridControl_Itens;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(971, 230);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.emptySpaceItem2,
            this.layoutControlItem_Unitario,
            this.layoutControlItem_Total,
            this.layoutControlItem21,
            this.layoutControlItem_ICMS,
            this.layoutControlItem_IPI,
            this.layoutControlItem24,
            this.simpleSeparator1,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_DA_Perc,
            this.layoutControlItem_DA_Valor});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 257);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(977, 214);
            this.layoutControlGroup2.Text = "Detalhes do Preço Selecionado";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoEdit_Retorno_Observacoes;
            this.layoutControlItem1.Location = new System.Drawing.Point(573, 43);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(398, 144);
            this.layoutControlItem1.Text = "Observações";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Retorno_Data;
            this.layoutControlItem7.Location = new System.Drawing.Point(227, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(91, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(91, 42);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(91, 42);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Respondido Em:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Retorno_UF;
            this.layoutControlItem8.Location = new System.Drawing.Point(413, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(54, 42);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(54, 42);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(54, 42);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "UF:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(17, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Retorno_Contato;
            this.layoutControlItem9.Location = new System.Drawing.Point(467, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(54, 42);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(170, 42);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Contato:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Retorno_Email;
            this.layoutControlItem11.Location = new System.Drawing.Point(791, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(54, 42);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(180, 42);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Email:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Retorno_Fone;
            this.layoutControlItem12.Location = new System.Drawing.Point(637, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(54, 42);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(154, 42);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Telefone:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Retorno_Validade;
            this.layoutControlItem13.Location = new System.Drawing.Point(318, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(95, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(95, 42);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(95, 42);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Validade:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Retorno_Codigo;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem14.Text = "Código:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_Retorno_Qtde;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem15.Text = "Quantidade:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_Retorno_Condicao;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(573, 24);
            this.layoutControlItem16.Text = "Cond. Pagto:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Retorno_Frete;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 139);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(573, 24);
            this.layoutControlItem17.Text = "Frete:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Retorno_UN;
            this.layoutControlItem18.Location = new System.Drawing.Point(481, 67);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(92, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(92, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(92, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "UN:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(18, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(260, 67);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(221, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Unitario
            // 
            this.layoutControlItem_Unitario.Control = this.textEdit_Retorno_Unitario;
            this.layoutControlItem_Unitario.Location = new System.Drawing.Point(203, 91);
            this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
            this.layoutControlItem_Unitario.Size = new System.Drawing.Size(146, 24);
            this.layoutControlItem_Unitario.Text = "Unitário:";
            this.layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Unitario.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Unitario.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.textEdit_Retorno_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(349, 91);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem_Total.Text = "Total:";
            this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Total.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit_Retorno_Prazo;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(199, 24);
            this.layoutControlItem21.Text = "Prazo:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem_ICMS
            // 
            this.layoutControlItem_ICMS.Control = this.textEdit_Retorno_ICMS;
            this.layoutControlItem_ICMS.Location = new System.Drawing.Point(199, 163);
            this.layoutControlItem_ICMS.MaxSize = new System.Drawing.Size(90, 24);
            this.layoutControlItem_ICMS.MinSize = new System.Drawing.Size(90, 24);
            this.layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            this.layoutControlItem_ICMS.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem_ICMS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ICMS.Text = "ICMS:";
            this.layoutControlItem_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS.TextSize = new System.Drawing.Size(29, 13);
            this.layoutControlItem_ICMS.TextToControlDistance = 5;
            // 
            // layoutControlItem_IPI
            // 
            this.layoutControlItem_IPI.Control = this.textEdit_Retorno_IPI;
            this.layoutControlItem_IPI.Location = new System.Drawing.Point(289, 163);
            this.layoutControlItem_IPI.MaxSize = new System.Drawing.Size(79, 24);
            this.layoutControlItem_IPI.MinSize = new System.Drawing.Size(79, 24);
            this.layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            this.layoutControlItem_IPI.Size = new System.Drawing.Size(79, 24);
            this.layoutControlItem_IPI.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IPI.Text = "IPI:";
            this.layoutControlItem_IPI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IPI.TextSize = new System.Drawing.Size(18, 13);
            this.layoutControlItem_IPI.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit_Retorno_Orcamento;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(573, 24);
            this.layoutControlItem24.Text = "Nº Orçamento:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(72, 13);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 42);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(971, 1);
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.textEdit_Retorno_Fornecedor;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(227, 42);
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            this.layoutControlItem_Fornecedor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fornecedor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Fornecedor.TextToControlDistance = 5;
            // 
            // layoutControlItem_DA_Perc
            // 
            this.layoutControlItem_DA_Perc.Control = this.textEdit_Retorno_DA_Perc;
            this.layoutControlItem_DA_Perc.Location = new System.Drawing.Point(368, 163);
            this.layoutControlItem_DA_Perc.MaxSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem_DA_Perc.MinSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem_DA_Perc.Name = "layoutControlItem_DA_Perc";
            this.layoutControlItem_DA_Perc.Size = new System.Drawing.Size(91, 24);
            this.layoutControlItem_DA_Perc.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_DA_Perc.Text = "DA %:";
            this.layoutControlItem_DA_Perc.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_DA_Perc.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem_DA_Perc.TextToControlDistance = 5;
            // 
            // layoutControlItem_DA_Valor
            // 
            this.layoutControlItem_DA_Valor.Control = this.textEdit_Retorno_DA_Valor;
            this.layoutControlItem_DA_Valor.Location = new System.Drawing.Point(459, 163);
            this.layoutControlItem_DA_Valor.MaxSize = new System.Drawing.Size(114, 24);
            this.layoutControlItem_DA_Valor.MinSize = new System.Drawing.Size(114, 24);
            this.layoutControlItem_DA_Valor.Name = "layoutControlItem_DA_Valor";
            this.layoutControlItem_DA_Valor.Size = new System.Drawing.Size(114, 24);
            this.layoutControlItem_DA_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_DA_Valor.Text = "DA $:";
            this.layoutControlItem_DA_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_DA_Valor.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem_DA_Valor.TextToControlDistance = 5;
            // 
            // uscCotacao_Online_Resposta_Tabulada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Detalhe);
            this.Name = "uscCotacao_Online_Resposta_Tabulada";
            this.Size = new System.Drawing.Size(977, 471);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).EndInit();
            this.layoutControl_Detalhe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_DA_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_DA_Perc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Orcamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Prazo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_UN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Condicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Qtde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Fone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Contato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Retorno_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DA_Perc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DA_Valor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Detalhe;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Orcamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Prazo;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Unitario;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_UN;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Condicao;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Qtde;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Validade;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Fone;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Email;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Contato;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_Data;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Retorno_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_DA_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Retorno_DA_Perc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DA_Perc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DA_Valor;
    }
}
