namespace BriveVan.Financeiro.Manutencao_Titulos
{
    partial class uscManutencao_Titulos_Sintetico_Pagar
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Titulos_Sintetico_Pagar));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.uscPeriodo_Permitido = new BriveVan.Financeiro.Periodo_Permitido.uscPeriodo_Permitido_Financeiro();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Obs_Quitacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Venda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor_Telefone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor_CNPJ_CPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.uscPeriodo_Permitido);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // uscPeriodo_Permitido
            // 
            this.uscPeriodo_Permitido.Dock = System.Windows.Forms.DockStyle.Left;
            this.uscPeriodo_Permitido.Location = new System.Drawing.Point(2, 2);
            this.uscPeriodo_Permitido.Name = "uscPeriodo_Permitido";
            this.uscPeriodo_Permitido.Size = new System.Drawing.Size(410, 32);
            this.uscPeriodo_Permitido.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn10,
            this.gridColumn9,
            this.gridColumn8,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn19,
            this.gridColumn26,
            this.gridColumn22,
            this.gridColumn21,
            this.gridColumn_Fornecedor_Fantasia,
            this.gridColumn_Observacoes,
            this.gridColumn_Filial,
            this.gridColumn_Bordero,
            this.gridColumn_Data_Carteira,
            this.gridColumn_Data_Pagto,
            this.gridColumn_Conta_Pagto,
            this.gridColumn_Banco_Pagto,
            this.gridColumn_Obs_Quitacao,
            this.gridColumn_Pedido_Venda,
            this.gridColumn_Fornecedor_Codigo,
            this.gridColumn_Fornecedor_Telefone,
            this.gridColumn_Fornecedor_CNPJ_CPF,
            this.gridColumn_Saldo_Credito});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "GridCol_Auditado";
            this.gridColumn2.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn2.ImageOptions.SvgImage")));
            this.gridColumn2.ImageOptions.SvgImageSize = new System.Drawing.Size(1, 1);
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ShowCaption = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 40;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "GridCol_Eventos";
            this.gridColumn3.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn3.ImageOptions.SvgImage")));
            this.gridColumn3.ImageOptions.SvgImageSize = new System.Drawing.Size(1, 1);
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsColumn.ShowCaption = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 40;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Emissão";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "GridCol_Emissao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Vencimento";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "GridCol_Vencimento";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Documento";
            this.gridColumn4.FieldName = "GridCol_Documento";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Beneficiário (Rzs)";
            this.gridColumn6.FieldName = "GridCol_Fornecedor_Rzs";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Fornecedor_Rzs", "{0} títulos encontrados...")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 24;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Descrição";
            this.gridColumn7.FieldName = "GridCol_Descricao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 25;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Valor Emissão";
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Emissao", "{0:C2}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Valor Líquido";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Liquido", "{0:C2}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Valor Quitado";
            this.gridColumn8.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "GridCol_Valor_Quitado";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Quitado", "{0:C2}")});
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 9;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Cheque";
            this.gridColumn11.FieldName = "GridCol_Cheque";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Width = 65;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "Vencimento Original";
            this.gridColumn12.FieldName = "GridCol_Vencto_Original";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Width = 90;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Banco Portador";
            this.gridColumn13.FieldName = "GridCol_Banco_Portador";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Plano de Contas";
            this.gridColumn14.FieldName = "GridCol_Plano_Conta";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Width = 120;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Grupo Plano de Contas";
            this.gridColumn15.FieldName = "GridCol_Grupo_Plano_Conta";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 120;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Carteira";
            this.gridColumn16.FieldName = "GridCol_Carteira";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Width = 120;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Tipo de Pagamento";
            this.gridColumn17.FieldName = "GridCol_Tipo_Pagamento";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Width = 120;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Centro de Custo (Resumo)";
            this.gridColumn18.FieldName = "GridCol_Centro";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Width = 100;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn20.Caption = "Acréscimos";
            this.gridColumn20.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "GridCol_Acrescimos";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Acrescimos", "{0:C2}")});
            this.gridColumn20.Width = 100;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn19.Caption = "Descontos";
            this.gridColumn19.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "GridCol_Descontos";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Descontos", "{0:C2}")});
            this.gridColumn19.Width = 100;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Pkey";
            this.gridColumn26.FieldName = "GridCol_Pkey";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Width = 110;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "GridCol_acpo_color";
            this.gridColumn22.FieldName = "GridCol_acpo_color";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "ID";
            this.gridColumn21.FieldName = "GridCol_ID";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Width = 70;
            // 
            // gridColumn_Fornecedor_Fantasia
            // 
            this.gridColumn_Fornecedor_Fantasia.Caption = "Beneficiário (Fantasia)";
            this.gridColumn_Fornecedor_Fantasia.FieldName = "GridCol_Fornecedor_Fantasia";
            this.gridColumn_Fornecedor_Fantasia.Name = "gridColumn_Fornecedor_Fantasia";
            this.gridColumn_Fornecedor_Fantasia.Width = 200;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Width = 250;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Width = 100;
            // 
            // gridColumn_Bordero
            // 
            this.gridColumn_Bordero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.Caption = "Borderô Nº";
            this.gridColumn_Bordero.FieldName = "GridCol_Bordero";
            this.gridColumn_Bordero.Name = "gridColumn_Bordero";
            this.gridColumn_Bordero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Bordero.Width = 100;
            // 
            // gridColumn_Data_Carteira
            // 
            this.gridColumn_Data_Carteira.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Carteira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Carteira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Carteira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Carteira.Caption = "Data Carteira";
            this.gridColumn_Data_Carteira.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Carteira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Carteira.FieldName = "GridCol_Data_Carteira";
            this.gridColumn_Data_Carteira.Name = "gridColumn_Data_Carteira";
            this.gridColumn_Data_Carteira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Carteira.Width = 90;
            // 
            // gridColumn_Data_Pagto
            // 
            this.gridColumn_Data_Pagto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagto.Caption = "Data Pagto";
            this.gridColumn_Data_Pagto.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Pagto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pagto.FieldName = "GridCol_Data_Pagto";
            this.gridColumn_Data_Pagto.Name = "gridColumn_Data_Pagto";
            this.gridColumn_Data_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Pagto.Width = 90;
            // 
            // gridColumn_Conta_Pagto
            // 
            this.gridColumn_Conta_Pagto.Caption = "Conta Pagto";
            this.gridColumn_Conta_Pagto.FieldName = "GridCol_Conta_Pagto";
            this.gridColumn_Conta_Pagto.Name = "gridColumn_Conta_Pagto";
            this.gridColumn_Conta_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Pagto.Width = 100;
            // 
            // gridColumn_Banco_Pagto
            // 
            this.gridColumn_Banco_Pagto.Caption = "Banco Pagto";
            this.gridColumn_Banco_Pagto.FieldName = "GridCol_Banco_Pagto";
            this.gridColumn_Banco_Pagto.Name = "gridColumn_Banco_Pagto";
            this.gridColumn_Banco_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Banco_Pagto.Width = 100;
            // 
            // gridColumn_Obs_Quitacao
            // 
            this.gridColumn_Obs_Quitacao.Caption = "Obs Quitação";
            this.gridColumn_Obs_Quitacao.FieldName = "GridCol_Obs_Quitacao";
            this.gridColumn_Obs_Quitacao.Name = "gridColumn_Obs_Quitacao";
            this.gridColumn_Obs_Quitacao.Width = 250;
            // 
            // gridColumn_Pedido_Venda
            // 
            this.gridColumn_Pedido_Venda.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.Caption = "Pedido Venda";
            this.gridColumn_Pedido_Venda.FieldName = "GridCol_Pedido_Venda";
            this.gridColumn_Pedido_Venda.Name = "gridColumn_Pedido_Venda";
            this.gridColumn_Pedido_Venda.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido_Venda.Width = 100;
            // 
            // gridColumn_Fornecedor_Codigo
            // 
            this.gridColumn_Fornecedor_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Fornecedor_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Fornecedor_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Fornecedor_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Fornecedor_Codigo.Caption = "Cód Beneficiário";
            this.gridColumn_Fornecedor_Codigo.FieldName = "GridCol_Fornecedor_Codigo";
            this.gridColumn_Fornecedor_Codigo.Name = "gridColumn_Fornecedor_Codigo";
            this.gridColumn_Fornecedor_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Fornecedor_Codigo.Width = 90;
            // 
            // gridColumn_Fornecedor_Telefone
            // 
            this.gridColumn_Fornecedor_Telefone.Caption = "Telefone Beneficiário";
            this.gridColumn_Fornecedor_Telefone.FieldName = "GridCol_Fornecedor_Telefone";
            this.gridColumn_Fornecedor_Telefone.Name = "gridColumn_Fornecedor_Telefone";
            this.gridColumn_Fornecedor_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Fornecedor_Telefone.Width = 120;
            // 
            // gridColumn_Fornecedor_CNPJ_CPF
            // 
            this.gridColumn_Fornecedor_CNPJ_CPF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Fornecedor_CNPJ_CPF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Fornecedor_CNPJ_CPF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Fornecedor_CNPJ_CPF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Fornecedor_CNPJ_CPF.Caption = "CNPJ / CPF";
            this.gridColumn_Fornecedor_CNPJ_CPF.FieldName = "GridCol_Fornecedor_CNPJ_CPF";
            this.gridColumn_Fornecedor_CNPJ_CPF.Name = "gridColumn_Fornecedor_CNPJ_CPF";
            this.gridColumn_Fornecedor_CNPJ_CPF.OptionsColumn.FixedWidth = true;
            this.gridColumn_Fornecedor_CNPJ_CPF.Width = 130;
            // 
            // gridColumn_Saldo_Credito
            // 
            this.gridColumn_Saldo_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Credito.Caption = "Saldo de Crédito";
            this.gridColumn_Saldo_Credito.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Credito.FieldName = "GridCol_Saldo_Credito";
            this.gridColumn_Saldo_Credito.Name = "gridColumn_Saldo_Credito";
            this.gridColumn_Saldo_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Credito.Width = 120;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("next7days", "image://svgimages/scheduling/next7days.svg");
            this.svgImageCollection.Add("check", "image://svgimages/diagramicons/check.svg");
            this.svgImageCollection.Add("del", "image://svgimages/diagramicons/del.svg");
            this.svgImageCollection.Add("productquickcomparisons", "image://svgimages/outlook inspired/productquickcomparisons.svg");
            this.svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("duplicar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.duplicar"))));
            this.svgImageCollection.Add("repetir", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.repetir"))));
            this.svgImageCollection.Add("alteracao_massa", "image://svgimages/richedit/trackingchanges_allmarkup.svg");
            // 
            // uscManutencao_Titulos_Sintetico_Pagar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Titulos_Sintetico_Pagar";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Periodo_Permitido.uscPeriodo_Permitido_Financeiro uscPeriodo_Permitido;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Carteira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Obs_Quitacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor_Telefone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor_CNPJ_CPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Credito;
    }
}
