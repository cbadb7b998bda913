namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor_Titulos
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Titulos));
            this.radioGroup_Origem = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Info_Cliente = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar_Titulo = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Atraso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Forma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_tore_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_fiou_id = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.radioGroup_Origem);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Cliente);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Detalhar_Titulo);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1011, 36);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(608, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(257, 30);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Posição em aberto de hoje: o período não se aplica. A filial vem do próprio títul" +
    "o, para alcançar também o título avulso.";
            // 
            // radioGroup_Origem
            // 
            this.radioGroup_Origem.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Origem.Location = new System.Drawing.Point(322, 2);
            this.radioGroup_Origem.Name = "radioGroup_Origem";
            this.radioGroup_Origem.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Origem.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Origem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Origem.Properties.Columns = 2;
            this.radioGroup_Origem.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Origem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntOrigem_Documento, "Vendedor da nota/pedido"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntOrigem_Cliente, "Vendedor do cliente")});
            this.radioGroup_Origem.Size = new System.Drawing.Size(280, 32);
            this.radioGroup_Origem.TabIndex = 4;
            // 
            // simpleButton_Info_Cliente
            // 
            this.simpleButton_Info_Cliente.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Cliente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Cliente.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Cliente.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Cliente.ImageOptions.SvgImage")));
            this.simpleButton_Info_Cliente.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Cliente.Location = new System.Drawing.Point(162, 2);
            this.simpleButton_Info_Cliente.Name = "simpleButton_Info_Cliente";
            this.simpleButton_Info_Cliente.Size = new System.Drawing.Size(160, 32);
            this.simpleButton_Info_Cliente.TabIndex = 2;
            this.simpleButton_Info_Cliente.Text = "Abrir Centro de Informações do Cliente";
            // 
            // simpleButton_Detalhar_Titulo
            // 
            this.simpleButton_Detalhar_Titulo.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Detalhar_Titulo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Detalhar_Titulo.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Detalhar_Titulo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar_Titulo.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhar_Titulo.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Detalhar_Titulo.Name = "simpleButton_Detalhar_Titulo";
            this.simpleButton_Detalhar_Titulo.Size = new System.Drawing.Size(160, 32);
            this.simpleButton_Detalhar_Titulo.TabIndex = 1;
            this.simpleButton_Detalhar_Titulo.Text = "Detalhar o Título";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(871, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1011, 424);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulo,
            this.gridColumn_Situacao,
            this.gridColumn_Vencimento,
            this.gridColumn_Dias_Atraso,
            this.gridColumn_Faixa,
            this.gridColumn_Cliente,
            this.gridColumn_Cidade,
            this.gridColumn_Saldo,
            this.gridColumn_Valor_Original,
            this.gridColumn_Emissao,
            this.gridColumn_Nota,
            this.gridColumn_Pedido,
            this.gridColumn_Carteira,
            this.gridColumn_Forma,
            this.gridColumn_Filial,
            this.gridColumn_Codigo_Cliente,
            this.gridColumn_tore_id,
            this.gridColumn_cust_pkey,
            this.gridColumn_fiou_id});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Titulo
            // 
            this.gridColumn_Titulo.Caption = "Título";
            this.gridColumn_Titulo.FieldName = "tore_docu_numb";
            this.gridColumn_Titulo.Name = "gridColumn_Titulo";
            this.gridColumn_Titulo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "tore_docu_numb", "{0:N0} títulos")});
            this.gridColumn_Titulo.Visible = true;
            this.gridColumn_Titulo.VisibleIndex = 0;
            this.gridColumn_Titulo.Width = 110;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 1;
            this.gridColumn_Situacao.Width = 90;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "tore_due__date";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 2;
            this.gridColumn_Vencimento.Width = 95;
            // 
            // gridColumn_Dias_Atraso
            // 
            this.gridColumn_Dias_Atraso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Atraso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Atraso.Caption = "Atraso (dias)";
            this.gridColumn_Dias_Atraso.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Atraso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Atraso.FieldName = "Dias_Atraso";
            this.gridColumn_Dias_Atraso.Name = "gridColumn_Dias_Atraso";
            this.gridColumn_Dias_Atraso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Atraso.Visible = true;
            this.gridColumn_Dias_Atraso.VisibleIndex = 3;
            this.gridColumn_Dias_Atraso.Width = 90;
            // 
            // gridColumn_Faixa
            // 
            this.gridColumn_Faixa.Caption = "Faixa";
            this.gridColumn_Faixa.FieldName = "Faixa";
            this.gridColumn_Faixa.Name = "gridColumn_Faixa";
            this.gridColumn_Faixa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faixa.Visible = true;
            this.gridColumn_Faixa.VisibleIndex = 4;
            this.gridColumn_Faixa.Width = 130;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 5;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "Cidade";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 6;
            this.gridColumn_Cidade.Width = 130;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo em Aberto";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "Saldo_Aberto";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Saldo_Aberto", "{0:C2}")});
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 7;
            this.gridColumn_Saldo.Width = 130;
            // 
            // gridColumn_Valor_Original
            // 
            this.gridColumn_Valor_Original.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Original.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Original.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Original.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Original.Caption = "Valor Original";
            this.gridColumn_Valor_Original.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Original.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Original.FieldName = "Valor_Original";
            this.gridColumn_Valor_Original.Name = "gridColumn_Valor_Original";
            this.gridColumn_Valor_Original.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Original.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Original", "{0:C2}")});
            this.gridColumn_Valor_Original.Visible = true;
            this.gridColumn_Valor_Original.VisibleIndex = 8;
            this.gridColumn_Valor_Original.Width = 120;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "tore_prin_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 9;
            this.gridColumn_Emissao.Width = 90;
            // 
            // gridColumn_Nota
            // 
            this.gridColumn_Nota.Caption = "Nota";
            this.gridColumn_Nota.FieldName = "Nota";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nota.Visible = true;
            this.gridColumn_Nota.VisibleIndex = 10;
            this.gridColumn_Nota.Width = 100;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido.FieldName = "Pedido";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Width = 100;
            // 
            // gridColumn_Carteira
            // 
            this.gridColumn_Carteira.Caption = "Carteira";
            this.gridColumn_Carteira.FieldName = "Carteira";
            this.gridColumn_Carteira.Name = "gridColumn_Carteira";
            this.gridColumn_Carteira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Carteira.Width = 140;
            // 
            // gridColumn_Forma
            // 
            this.gridColumn_Forma.Caption = "Forma de Pagamento";
            this.gridColumn_Forma.FieldName = "Forma_Pagamento";
            this.gridColumn_Forma.Name = "gridColumn_Forma";
            this.gridColumn_Forma.OptionsColumn.FixedWidth = true;
            this.gridColumn_Forma.Width = 150;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Width = 150;
            // 
            // gridColumn_Codigo_Cliente
            // 
            this.gridColumn_Codigo_Cliente.Caption = "Código do Cliente";
            this.gridColumn_Codigo_Cliente.FieldName = "cust_code";
            this.gridColumn_Codigo_Cliente.Name = "gridColumn_Codigo_Cliente";
            this.gridColumn_Codigo_Cliente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo_Cliente.Width = 110;
            // 
            // gridColumn_tore_id
            // 
            this.gridColumn_tore_id.Caption = "tore_id";
            this.gridColumn_tore_id.FieldName = "tore_id";
            this.gridColumn_tore_id.Name = "gridColumn_tore_id";
            // 
            // gridColumn_cust_pkey
            // 
            this.gridColumn_cust_pkey.Caption = "cust_pkey";
            this.gridColumn_cust_pkey.FieldName = "cust_pkey";
            this.gridColumn_cust_pkey.Name = "gridColumn_cust_pkey";
            // 
            // gridColumn_fiou_id
            // 
            this.gridColumn_fiou_id.Caption = "fiou_id";
            this.gridColumn_fiou_id.FieldName = "fiou_id";
            this.gridColumn_fiou_id.Name = "gridColumn_fiou_id";
            // 
            // uscInfo_Vendedor_Titulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Vendedor_Titulos";
            this.Size = new System.Drawing.Size(1011, 460);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Origem;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Cliente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Titulo;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Atraso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Original;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Carteira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Forma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_tore_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_cust_pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_fiou_id;
    }
}
