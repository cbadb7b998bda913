namespace BriveVan.Faturamento.Manutencao_Notas
{
    partial class uscManutencao_Nota_Propria_Sintetico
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

        #region Designer generated code

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Servicos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ISS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Follow_Up = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Seguro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesas_Acessorias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Transportadora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arquivado_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ECF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ECF_COO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Chave_Acesso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Protocolo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Arquivo_XML = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Volumes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Motorista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RG_Motorista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Num_Cert_Qualidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Veiculo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Transportadora_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_NC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DIFAL_UF_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DIFAL_UF_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FCP_UF_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Troca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Frete_CTe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Medio_Perc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie_Modelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 185);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1002, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(633, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 221);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1002, 338);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Total,
            this.gridColumn9,
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn8,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn_Total_Produtos,
            this.gridColumn_Total_Servicos,
            this.gridColumn_ICMS_Valor_Base,
            this.gridColumn_ICMS_Valor,
            this.gridColumn_IPI_Valor,
            this.gridColumn_ISS_Valor,
            this.gridColumn_ICMS_ST_Valor_Base,
            this.gridColumn_ICMS_ST_Valor,
            this.gridColumn7,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn22,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn28,
            this.gridColumn27,
            this.gridColumn_Qtde_Follow_Up,
            this.gridColumn_Desconto,
            this.gridColumn_Valor_Seguro,
            this.gridColumn_Valor_Frete,
            this.gridColumn_Despesas_Acessorias,
            this.gridColumn_Transportadora,
            this.gridColumn_Peso_Bruto,
            this.gridColumn_Peso_Liquido,
            this.gridColumn_Arquivado_Em,
            this.gridColumn_Observacoes_1,
            this.gridColumn_Observacoes_2,
            this.gridColumn_Serie_Nome,
            this.gridColumn_ECF,
            this.gridColumn_ECF_COO,
            this.gridColumn_NFe_Chave_Acesso,
            this.gridColumn_NFe_Protocolo,
            this.gridColumn_NFe_Arquivo_XML,
            this.gridColumn_Tipo_Cliente,
            this.gridColumn_Qtde_Volumes,
            this.gridColumn_Motorista,
            this.gridColumn_RG_Motorista,
            this.gridColumn_Num_Cert_Qualidade,
            this.gridColumn_Veiculo,
            this.gridColumn_Base_PIS,
            this.gridColumn_Valor_PIS,
            this.gridColumn_Base_COFINS,
            this.gridColumn_Valor_COFINS,
            this.gridColumn_Base_IPI,
            this.gridColumn_Transportadora_Cidade,
            this.gridColumn_ICMS_NC,
            this.gridColumn_DIFAL_UF_Destino,
            this.gridColumn_DIFAL_UF_Origem,
            this.gridColumn_FCP_UF_Destino,
            this.gridColumn_PV_Emissao,
            this.gridColumn_PV_Troca,
            this.gridColumn_Filial,
            this.gridColumn_Valor_Frete_CTe,
            this.gridColumn_Desconto_Medio_Perc,
            this.gridColumn_Destinatario_Codigo,
            this.gridColumn_Destinatario_Tipo,
            this.gridColumn_Tipo_Nota,
            this.gridColumn_CFOP,
            this.gridColumn_Serie_Modelo,
            this.gridColumn_Qtde_Itens});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "Ocorrências: {0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", this.gridColumn_Total, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Produtos", this.gridColumn_Total_Produtos, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Servicos", this.gridColumn_Total_Servicos, "{0:C2}")});
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.PreviewFieldName = "sein_memo";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Nota";
            this.gridColumn1.FieldName = "GridCol_Nota";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.FieldName = "GridCol_Emissao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Movimento";
            this.gridColumn3.FieldName = "GridCol_Movimento";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 146;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Destinatário";
            this.gridColumn4.FieldName = "GridCol_Destinatario";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Destinatario", "{0} documentos...")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 146;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UF";
            this.gridColumn5.FieldName = "GridCol_UF";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 45;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Situação";
            this.gridColumn6.FieldName = "GridCol_Status";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 145;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "GridCol_Total_Nota";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", "{0:C2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 6;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Destinatário Cidade";
            this.gridColumn9.FieldName = "GridCol_Destinatario_Cidade";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Latitude End. Comercial";
            this.gridColumn13.FieldName = "GridCol_cust_latitude";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Longitude End. Comercial";
            this.gridColumn12.FieldName = "GridCol_cust_longitude";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Destinatario Cidade Latitude";
            this.gridColumn11.FieldName = "GridCol_city_latitude";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Destinatário Cidade Longitude";
            this.gridColumn10.FieldName = "GridCol_city_longitude";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Pkey";
            this.gridColumn8.FieldName = "GridCol_fiou_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Vendedor 1 NF";
            this.gridColumn14.FieldName = "GridCol_Vendedor_1";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Vendedor 2 NF";
            this.gridColumn15.FieldName = "GridCol_Vendedor_2";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn_Total_Produtos
            // 
            this.gridColumn_Total_Produtos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Produtos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Produtos.Caption = "Total Produtos";
            this.gridColumn_Total_Produtos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Produtos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Produtos.FieldName = "GridCol_Total_Produtos";
            this.gridColumn_Total_Produtos.Name = "gridColumn_Total_Produtos";
            this.gridColumn_Total_Produtos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Produtos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Produtos", "{0:C2}")});
            this.gridColumn_Total_Produtos.Width = 110;
            // 
            // gridColumn_Total_Servicos
            // 
            this.gridColumn_Total_Servicos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Servicos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Servicos.Caption = "Total Serviços";
            this.gridColumn_Total_Servicos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Servicos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Servicos.FieldName = "GridCol_Total_Servicos";
            this.gridColumn_Total_Servicos.Name = "gridColumn_Total_Servicos";
            this.gridColumn_Total_Servicos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Servicos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Servicos", "{0:C2}")});
            this.gridColumn_Total_Servicos.Width = 110;
            // 
            // gridColumn_ICMS_Valor_Base
            // 
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor_Base.Caption = "ICMS Valor Base";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor_Base.FieldName = "GridCol_Base_ICMS";
            this.gridColumn_ICMS_Valor_Base.Name = "gridColumn_ICMS_Valor_Base";
            this.gridColumn_ICMS_Valor_Base.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS", "{0:C2}")});
            this.gridColumn_ICMS_Valor_Base.Width = 110;
            // 
            // gridColumn_ICMS_Valor
            // 
            this.gridColumn_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor.Caption = "ICMS Valor";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor.FieldName = "GridCol_Valor_ICMS";
            this.gridColumn_ICMS_Valor.Name = "gridColumn_ICMS_Valor";
            this.gridColumn_ICMS_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS", "{0:C2}")});
            this.gridColumn_ICMS_Valor.Width = 110;
            // 
            // gridColumn_IPI_Valor
            // 
            this.gridColumn_IPI_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor.Caption = "IPI Valor";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Valor.FieldName = "GridCol_Valor_IPI";
            this.gridColumn_IPI_Valor.Name = "gridColumn_IPI_Valor";
            this.gridColumn_IPI_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_IPI_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IPI", "{0:C2}")});
            this.gridColumn_IPI_Valor.Width = 110;
            // 
            // gridColumn_ISS_Valor
            // 
            this.gridColumn_ISS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ISS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ISS_Valor.Caption = "ISS Valor";
            this.gridColumn_ISS_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ISS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ISS_Valor.FieldName = "GridCol_Valor_ISS";
            this.gridColumn_ISS_Valor.Name = "gridColumn_ISS_Valor";
            this.gridColumn_ISS_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ISS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ISS", "{0:C2}")});
            this.gridColumn_ISS_Valor.Width = 110;
            // 
            // gridColumn_ICMS_ST_Valor_Base
            // 
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor_Base.Caption = "ICMS-ST Valor Base";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor_Base.FieldName = "GridCol_Base_ICMS_ST";
            this.gridColumn_ICMS_ST_Valor_Base.Name = "gridColumn_ICMS_ST_Valor_Base";
            this.gridColumn_ICMS_ST_Valor_Base.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_ST_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS_ST", "{0:C2}")});
            this.gridColumn_ICMS_ST_Valor_Base.Width = 110;
            // 
            // gridColumn_ICMS_ST_Valor
            // 
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor.Caption = "ICMS-ST Valor";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor.FieldName = "GridCol_Valor_ICMS_ST";
            this.gridColumn_ICMS_ST_Valor.Name = "gridColumn_ICMS_ST_Valor";
            this.gridColumn_ICMS_ST_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_ST_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS_ST", "{0:C2}")});
            this.gridColumn_ICMS_ST_Valor.Width = 110;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Grupo Tipo de Movimento";
            this.gridColumn7.FieldName = "GridCol_moty_grupo";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Vendedor 1 Cli";
            this.gridColumn16.FieldName = "GridCol_Vendedor_Cli_1";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Vendedor 2 Cli";
            this.gridColumn17.FieldName = "GridCol_Vendedor_Cli_2";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Vendedor 1 NF Grupo";
            this.gridColumn18.FieldName = "GridCol_sell_grupo_1";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Vendedor 2 NF Grupo";
            this.gridColumn19.FieldName = "GridCol_sell_grupo_2";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Vendedor 1 Cli Grupo";
            this.gridColumn20.FieldName = "GridCol_sell_grupo_cli_1";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Vendedor 2 Cli Grupo";
            this.gridColumn21.FieldName = "GridCol_sell_grupo_cli_2";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "PV Número";
            this.gridColumn23.FieldName = "GridCol_selo_docu_numb";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "PV Obs Internas";
            this.gridColumn24.FieldName = "GridCol_selo_memo_interno";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "ID";
            this.gridColumn22.FieldName = "GridCol_fiou_id";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn25.Caption = "Total Peso Liquido";
            this.gridColumn25.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "GridCol_Total_Peso_Liquido";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Peso_Liquido", "{0:N3}")});
            this.gridColumn25.Width = 115;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.Caption = "Total Peso Bruto";
            this.gridColumn26.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "GridCol_Total_Peso_Bruto";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Peso_Bruto", "{0:N3}")});
            this.gridColumn26.Width = 115;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Data Saída";
            this.gridColumn29.FieldName = "GridCol_Data_Saida";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Data Saída Real";
            this.gridColumn30.FieldName = "GridCol_Data_Saida_Real";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Emissão x Saída";
            this.gridColumn28.FieldName = "GridCol_Emissao_x_Saida";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Emissão x Saída Real";
            this.gridColumn27.FieldName = "GridCol_Emissao_x_Saida_Real";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Qtde_Follow_Up
            // 
            this.gridColumn_Qtde_Follow_Up.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Follow_Up.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Follow_Up.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Follow_Up.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Follow_Up.Caption = "Follow-ups";
            this.gridColumn_Qtde_Follow_Up.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Follow_Up.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Follow_Up.FieldName = "GridCol_Qtde_Follow_Up";
            this.gridColumn_Qtde_Follow_Up.Name = "gridColumn_Qtde_Follow_Up";
            // 
            // gridColumn_Desconto
            // 
            this.gridColumn_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.Caption = "Desconto";
            this.gridColumn_Desconto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto.FieldName = "GridCol_Desconto";
            this.gridColumn_Desconto.Name = "gridColumn_Desconto";
            this.gridColumn_Desconto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Desconto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Desconto", "{0:C2}")});
            this.gridColumn_Desconto.Width = 110;
            // 
            // gridColumn_Valor_Seguro
            // 
            this.gridColumn_Valor_Seguro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Seguro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Seguro.Caption = "Valor Seguro";
            this.gridColumn_Valor_Seguro.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Seguro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Seguro.FieldName = "GridCol_Valor_Seguro";
            this.gridColumn_Valor_Seguro.Name = "gridColumn_Valor_Seguro";
            this.gridColumn_Valor_Seguro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Seguro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Seguro", "{0:C2}")});
            this.gridColumn_Valor_Seguro.Width = 110;
            // 
            // gridColumn_Valor_Frete
            // 
            this.gridColumn_Valor_Frete.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Frete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Frete.Caption = "Valor Frete";
            this.gridColumn_Valor_Frete.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Frete.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Frete.FieldName = "GridCol_Valor_Frete";
            this.gridColumn_Valor_Frete.Name = "gridColumn_Valor_Frete";
            this.gridColumn_Valor_Frete.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Frete.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Frete", "{0:C2}")});
            this.gridColumn_Valor_Frete.Width = 110;
            // 
            // gridColumn_Despesas_Acessorias
            // 
            this.gridColumn_Despesas_Acessorias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Despesas_Acessorias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas_Acessorias.Caption = "Desp. Acessórias";
            this.gridColumn_Despesas_Acessorias.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Despesas_Acessorias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Despesas_Acessorias.FieldName = "GridCol_Despesas_Acessorias";
            this.gridColumn_Despesas_Acessorias.Name = "gridColumn_Despesas_Acessorias";
            this.gridColumn_Despesas_Acessorias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Despesas_Acessorias.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Despesas_Acessorias", "{0:C2}")});
            this.gridColumn_Despesas_Acessorias.Width = 110;
            // 
            // gridColumn_Transportadora
            // 
            this.gridColumn_Transportadora.Caption = "Transportadora";
            this.gridColumn_Transportadora.FieldName = "GridCol_Transportadora";
            this.gridColumn_Transportadora.Name = "gridColumn_Transportadora";
            // 
            // gridColumn_Peso_Bruto
            // 
            this.gridColumn_Peso_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto.Caption = "Peso Bruto";
            this.gridColumn_Peso_Bruto.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto.FieldName = "GridCol_Peso_Bruto";
            this.gridColumn_Peso_Bruto.Name = "gridColumn_Peso_Bruto";
            this.gridColumn_Peso_Bruto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Peso_Bruto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Bruto", "{0:N3}")});
            this.gridColumn_Peso_Bruto.Width = 115;
            // 
            // gridColumn_Peso_Liquido
            // 
            this.gridColumn_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido.Caption = "Peso Líquido";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido.FieldName = "GridCol_Peso_Liquido";
            this.gridColumn_Peso_Liquido.Name = "gridColumn_Peso_Liquido";
            this.gridColumn_Peso_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Peso_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Liquido", "{0:N3}")});
            this.gridColumn_Peso_Liquido.Width = 115;
            // 
            // gridColumn_Arquivado_Em
            // 
            this.gridColumn_Arquivado_Em.Caption = "Arquivado Em";
            this.gridColumn_Arquivado_Em.FieldName = "GridCol_Arquivado_Em";
            this.gridColumn_Arquivado_Em.Name = "gridColumn_Arquivado_Em";
            this.gridColumn_Arquivado_Em.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Observacoes_1
            // 
            this.gridColumn_Observacoes_1.Caption = "Observações 1";
            this.gridColumn_Observacoes_1.FieldName = "GridCol_Observacoes_1";
            this.gridColumn_Observacoes_1.Name = "gridColumn_Observacoes_1";
            // 
            // gridColumn_Observacoes_2
            // 
            this.gridColumn_Observacoes_2.Caption = "Observações 2";
            this.gridColumn_Observacoes_2.FieldName = "GridCol_Observacoes_2";
            this.gridColumn_Observacoes_2.Name = "gridColumn_Observacoes_2";
            // 
            // gridColumn_Serie_Nome
            // 
            this.gridColumn_Serie_Nome.Caption = "Série Nome";
            this.gridColumn_Serie_Nome.FieldName = "GridCol_Serie_Nome";
            this.gridColumn_Serie_Nome.Name = "gridColumn_Serie_Nome";
            // 
            // gridColumn_ECF
            // 
            this.gridColumn_ECF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ECF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ECF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ECF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ECF.Caption = "ECF";
            this.gridColumn_ECF.FieldName = "GridCol_ECF";
            this.gridColumn_ECF.Name = "gridColumn_ECF";
            // 
            // gridColumn_ECF_COO
            // 
            this.gridColumn_ECF_COO.Caption = "ECF COO";
            this.gridColumn_ECF_COO.FieldName = "GridCol_ECF_COO";
            this.gridColumn_ECF_COO.Name = "gridColumn_ECF_COO";
            // 
            // gridColumn_NFe_Chave_Acesso
            // 
            this.gridColumn_NFe_Chave_Acesso.Caption = "NF-e Chave de Acesso";
            this.gridColumn_NFe_Chave_Acesso.FieldName = "GridCol_NFe_Chave_Acesso";
            this.gridColumn_NFe_Chave_Acesso.Name = "gridColumn_NFe_Chave_Acesso";
            // 
            // gridColumn_NFe_Protocolo
            // 
            this.gridColumn_NFe_Protocolo.Caption = "NF-e Protocolo";
            this.gridColumn_NFe_Protocolo.FieldName = "GridCol_NFe_Protocolo";
            this.gridColumn_NFe_Protocolo.Name = "gridColumn_NFe_Protocolo";
            // 
            // gridColumn_NFe_Arquivo_XML
            // 
            this.gridColumn_NFe_Arquivo_XML.Caption = "NF-e Arquivo XML";
            this.gridColumn_NFe_Arquivo_XML.FieldName = "GridCol_NFe_Arquivo_XML";
            this.gridColumn_NFe_Arquivo_XML.Name = "gridColumn_NFe_Arquivo_XML";
            // 
            // gridColumn_Tipo_Cliente
            // 
            this.gridColumn_Tipo_Cliente.Caption = "Tipo de Cliente";
            this.gridColumn_Tipo_Cliente.FieldName = "GridCol_Tipo_Cliente";
            this.gridColumn_Tipo_Cliente.Name = "gridColumn_Tipo_Cliente";
            // 
            // gridColumn_Qtde_Volumes
            // 
            this.gridColumn_Qtde_Volumes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Volumes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Volumes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Volumes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Volumes.Caption = "Qtde Volumes";
            this.gridColumn_Qtde_Volumes.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Volumes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Volumes.FieldName = "GridCol_Qtde_Volumes";
            this.gridColumn_Qtde_Volumes.Name = "gridColumn_Qtde_Volumes";
            // 
            // gridColumn_Motorista
            // 
            this.gridColumn_Motorista.Caption = "Motorista";
            this.gridColumn_Motorista.FieldName = "GridCol_Motorista";
            this.gridColumn_Motorista.Name = "gridColumn_Motorista";
            // 
            // gridColumn_RG_Motorista
            // 
            this.gridColumn_RG_Motorista.Caption = "RG Motorista";
            this.gridColumn_RG_Motorista.FieldName = "GridCol_RG_Motorista";
            this.gridColumn_RG_Motorista.Name = "gridColumn_RG_Motorista";
            // 
            // gridColumn_Num_Cert_Qualidade
            // 
            this.gridColumn_Num_Cert_Qualidade.Caption = "Nº Cert. Qualidade";
            this.gridColumn_Num_Cert_Qualidade.FieldName = "GridCol_Num_Cert_Qualidade";
            this.gridColumn_Num_Cert_Qualidade.Name = "gridColumn_Num_Cert_Qualidade";
            // 
            // gridColumn_Veiculo
            // 
            this.gridColumn_Veiculo.Caption = "Veículo";
            this.gridColumn_Veiculo.FieldName = "GridCol_Veiculo";
            this.gridColumn_Veiculo.Name = "gridColumn_Veiculo";
            // 
            // gridColumn_Base_PIS
            // 
            this.gridColumn_Base_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_PIS.Caption = "Base PIS";
            this.gridColumn_Base_PIS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_PIS.FieldName = "GridCol_Base_PIS";
            this.gridColumn_Base_PIS.Name = "gridColumn_Base_PIS";
            this.gridColumn_Base_PIS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_PIS", "{0:C2}")});
            this.gridColumn_Base_PIS.Width = 110;
            // 
            // gridColumn_Valor_PIS
            // 
            this.gridColumn_Valor_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_PIS.Caption = "Valor PIS";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_PIS.FieldName = "GridCol_Valor_PIS";
            this.gridColumn_Valor_PIS.Name = "gridColumn_Valor_PIS";
            this.gridColumn_Valor_PIS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_PIS", "{0:C2}")});
            this.gridColumn_Valor_PIS.Width = 110;
            // 
            // gridColumn_Base_COFINS
            // 
            this.gridColumn_Base_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_COFINS.Caption = "Base COFINS";
            this.gridColumn_Base_COFINS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_COFINS.FieldName = "GridCol_Base_COFINS";
            this.gridColumn_Base_COFINS.Name = "gridColumn_Base_COFINS";
            this.gridColumn_Base_COFINS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_COFINS", "{0:C2}")});
            this.gridColumn_Base_COFINS.Width = 110;
            // 
            // gridColumn_Valor_COFINS
            // 
            this.gridColumn_Valor_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_COFINS.Caption = "Valor COFINS";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_COFINS.FieldName = "GridCol_Valor_COFINS";
            this.gridColumn_Valor_COFINS.Name = "gridColumn_Valor_COFINS";
            this.gridColumn_Valor_COFINS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_COFINS", "{0:C2}")});
            this.gridColumn_Valor_COFINS.Width = 110;
            // 
            // gridColumn_Base_IPI
            // 
            this.gridColumn_Base_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IPI.Caption = "Base IPI";
            this.gridColumn_Base_IPI.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_IPI.FieldName = "GridCol_Base_IPI";
            this.gridColumn_Base_IPI.Name = "gridColumn_Base_IPI";
            this.gridColumn_Base_IPI.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_IPI", "{0:C2}")});
            this.gridColumn_Base_IPI.Width = 110;
            // 
            // gridColumn_Transportadora_Cidade
            // 
            this.gridColumn_Transportadora_Cidade.Caption = "Transportadora Cidade";
            this.gridColumn_Transportadora_Cidade.FieldName = "GridCol_Transportadora_Cidade";
            this.gridColumn_Transportadora_Cidade.Name = "gridColumn_Transportadora_Cidade";
            // 
            // gridColumn_ICMS_NC
            // 
            this.gridColumn_ICMS_NC.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_NC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ICMS_NC.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_NC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ICMS_NC.Caption = "ICMS NC";
            this.gridColumn_ICMS_NC.FieldName = "GridCol_ICMS_NC";
            this.gridColumn_ICMS_NC.Name = "gridColumn_ICMS_NC";
            // 
            // gridColumn_DIFAL_UF_Destino
            // 
            this.gridColumn_DIFAL_UF_Destino.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_DIFAL_UF_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_DIFAL_UF_Destino.Caption = "DIFAL UF Destino";
            this.gridColumn_DIFAL_UF_Destino.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_DIFAL_UF_Destino.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_DIFAL_UF_Destino.FieldName = "GridCol_DIFAL_UF_Destino";
            this.gridColumn_DIFAL_UF_Destino.Name = "gridColumn_DIFAL_UF_Destino";
            this.gridColumn_DIFAL_UF_Destino.OptionsColumn.FixedWidth = true;
            this.gridColumn_DIFAL_UF_Destino.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_DIFAL_UF_Destino", "{0:C2}")});
            this.gridColumn_DIFAL_UF_Destino.Width = 110;
            // 
            // gridColumn_DIFAL_UF_Origem
            // 
            this.gridColumn_DIFAL_UF_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_DIFAL_UF_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_DIFAL_UF_Origem.Caption = "DIFAL UF Origem";
            this.gridColumn_DIFAL_UF_Origem.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_DIFAL_UF_Origem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_DIFAL_UF_Origem.FieldName = "GridCol_DIFAL_UF_Origem";
            this.gridColumn_DIFAL_UF_Origem.Name = "gridColumn_DIFAL_UF_Origem";
            this.gridColumn_DIFAL_UF_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_DIFAL_UF_Origem.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_DIFAL_UF_Origem", "{0:C2}")});
            this.gridColumn_DIFAL_UF_Origem.Width = 110;
            // 
            // gridColumn_FCP_UF_Destino
            // 
            this.gridColumn_FCP_UF_Destino.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_FCP_UF_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_FCP_UF_Destino.Caption = "FCP UF Destino";
            this.gridColumn_FCP_UF_Destino.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_FCP_UF_Destino.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_FCP_UF_Destino.FieldName = "GridCol_FCP_UF_Destino";
            this.gridColumn_FCP_UF_Destino.Name = "gridColumn_FCP_UF_Destino";
            this.gridColumn_FCP_UF_Destino.OptionsColumn.FixedWidth = true;
            this.gridColumn_FCP_UF_Destino.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_FCP_UF_Destino", "{0:C2}")});
            this.gridColumn_FCP_UF_Destino.Width = 110;
            // 
            // gridColumn_PV_Emissao
            // 
            this.gridColumn_PV_Emissao.Caption = "PV Emissão";
            this.gridColumn_PV_Emissao.FieldName = "GridCol_PV_Emissao";
            this.gridColumn_PV_Emissao.Name = "gridColumn_PV_Emissao";
            this.gridColumn_PV_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_PV_Troca
            // 
            this.gridColumn_PV_Troca.Caption = "PV Troca";
            this.gridColumn_PV_Troca.FieldName = "GridCol_PV_Troca";
            this.gridColumn_PV_Troca.Name = "gridColumn_PV_Troca";
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            // 
            // gridColumn_Valor_Frete_CTe
            // 
            this.gridColumn_Valor_Frete_CTe.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Frete_CTe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Frete_CTe.Caption = "Valor Frete CT-e";
            this.gridColumn_Valor_Frete_CTe.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Frete_CTe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Frete_CTe.FieldName = "GridCol_Valor_Frete_CTe";
            this.gridColumn_Valor_Frete_CTe.Name = "gridColumn_Valor_Frete_CTe";
            this.gridColumn_Valor_Frete_CTe.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Frete_CTe.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Frete_CTe", "{0:C2}")});
            this.gridColumn_Valor_Frete_CTe.Width = 110;
            // 
            // gridColumn_Desconto_Medio_Perc
            // 
            this.gridColumn_Desconto_Medio_Perc.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Medio_Perc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Medio_Perc.Caption = "% Desconto Médio";
            this.gridColumn_Desconto_Medio_Perc.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Desconto_Medio_Perc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto_Medio_Perc.FieldName = "GridCol_Desconto_Medio_Perc";
            this.gridColumn_Desconto_Medio_Perc.Name = "gridColumn_Desconto_Medio_Perc";
            // 
            // gridColumn_Destinatario_Codigo
            // 
            this.gridColumn_Destinatario_Codigo.Caption = "Destinatário Código";
            this.gridColumn_Destinatario_Codigo.FieldName = "GridCol_Destinatario_Codigo";
            this.gridColumn_Destinatario_Codigo.Name = "gridColumn_Destinatario_Codigo";
            // 
            // gridColumn_Destinatario_Tipo
            // 
            this.gridColumn_Destinatario_Tipo.Caption = "Destinatário Tipo";
            this.gridColumn_Destinatario_Tipo.FieldName = "GridCol_Destinatario_Tipo";
            this.gridColumn_Destinatario_Tipo.Name = "gridColumn_Destinatario_Tipo";
            // 
            // gridColumn_Tipo_Nota
            // 
            this.gridColumn_Tipo_Nota.Caption = "Tipo de Nota";
            this.gridColumn_Tipo_Nota.FieldName = "GridCol_Tipo_Nota";
            this.gridColumn_Tipo_Nota.Name = "gridColumn_Tipo_Nota";
            // 
            // gridColumn_CFOP
            // 
            this.gridColumn_CFOP.Caption = "CFOP";
            this.gridColumn_CFOP.FieldName = "GridCol_CFOP";
            this.gridColumn_CFOP.Name = "gridColumn_CFOP";
            // 
            // gridColumn_Serie_Modelo
            // 
            this.gridColumn_Serie_Modelo.Caption = "Série Modelo";
            this.gridColumn_Serie_Modelo.FieldName = "GridCol_Serie_Modelo";
            this.gridColumn_Serie_Modelo.Name = "gridColumn_Serie_Modelo";
            // 
            // gridColumn_Qtde_Itens
            // 
            this.gridColumn_Qtde_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Itens.Caption = "Qtde Itens";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Itens.FieldName = "GridCol_Qtde_Itens";
            this.gridColumn_Qtde_Itens.Name = "gridColumn_Qtde_Itens";
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1002, 185);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("shipment", "image://svgimages/outlook inspired/shipment.svg");
            this.svgImageCollection.Add("snapdeletelist", "image://svgimages/snap/snapdeletelist.svg");
            this.svgImageCollection.Add("printquick", "image://svgimages/outlook inspired/printquick.svg");
            this.svgImageCollection.Add("exporttoxml", "image://svgimages/export/exporttoxml.svg");
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            // 
            // uscManutencao_Nota_Propria_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Nota_Propria_Sintetico";
            this.Size = new System.Drawing.Size(1002, 559);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Servicos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Follow_Up;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Seguro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Frete;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas_Acessorias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivado_Em;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ECF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ECF_COO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Chave_Acesso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Protocolo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Arquivo_XML;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Volumes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Motorista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RG_Motorista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Num_Cert_Qualidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_NC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_UF_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_UF_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCP_UF_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Troca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Frete_CTe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Medio_Perc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CFOP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie_Modelo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Itens;
    }
}
