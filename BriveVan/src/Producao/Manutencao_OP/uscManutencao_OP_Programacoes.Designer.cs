namespace BriveVan.Producao.Manutencao_OP
{
    partial class uscManutencao_OP_Programacoes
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_OP_Programacoes));
            this.gridControl_Programacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Programacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao_Programacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_PV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Programada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Produzida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Desvio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Conclusao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Doc_Atendido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Item_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Em_RQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_Concluido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Previsao_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Previsao_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Criador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Coletor_Bloqueado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Total_Programado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Total_Produzido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_MP_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_MP_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_MP_Kg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_PA_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_PA_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_PA_Kg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID_Programacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_Programacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Programacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Programacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Programacoes
            // 
            this.gridControl_Programacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Programacoes.Location = new System.Drawing.Point(0, 163);
            this.gridControl_Programacoes.MainView = this.gridView_Programacoes;
            this.gridControl_Programacoes.Name = "gridControl_Programacoes";
            this.gridControl_Programacoes.Size = new System.Drawing.Size(1108, 325);
            this.gridControl_Programacoes.TabIndex = 6;
            this.gridControl_Programacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Programacoes});
            // 
            // gridView_Programacoes
            // 
            this.gridView_Programacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo,
            this.gridColumn_Emissao_OP,
            this.gridColumn_Numero_OP,
            this.gridColumn_Emissao_Programacao,
            this.gridColumn_Sequencia,
            this.gridColumn_Numero_PV,
            this.gridColumn_Cliente,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Qtde_Programada,
            this.gridColumn_Qtde_Produzida,
            this.gridColumn_Qtde_Desvio,
            this.gridColumn_Data_Conclusao,
            this.gridColumn_PV_Doc_Atendido,
            this.gridColumn_PV_Item_Pedido,
            this.gridColumn_Qtde_Em_RQ,
            this.gridColumn_Perc_Concluido,
            this.gridColumn_Previsao_Inicio,
            this.gridColumn_Previsao_Fim,
            this.gridColumn_Posicao,
            this.gridColumn_Criador,
            this.gridColumn_Observacoes,
            this.gridColumn_Coletor_Bloqueado,
            this.gridColumn_Peso_Liquido_Unit,
            this.gridColumn_Peso_Total_Programado,
            this.gridColumn_Peso_Total_Produzido,
            this.gridColumn_Custo_MP_Total,
            this.gridColumn_Custo_MP_Unit,
            this.gridColumn_Custo_MP_Kg,
            this.gridColumn_Custo_PA_Total,
            this.gridColumn_Custo_PA_Unit,
            this.gridColumn_Custo_PA_Kg,
            this.gridColumn_Lote,
            this.gridColumn_Qtde_Lote,
            this.gridColumn_Ultimo_Apontamento,
            this.gridColumn_ID_Programacao,
            this.gridColumn_Pkey_Programacao,
            this.gridColumn_ID_OP,
            this.gridColumn_Pkey_OP,
            this.gridColumn_Produto_Pkey});
            this.gridView_Programacoes.GridControl = this.gridControl_Programacoes;
            this.gridView_Programacoes.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Programada", this.gridColumn_Qtde_Programada, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Produzida", this.gridColumn_Qtde_Produzida, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Desvio", this.gridColumn_Qtde_Desvio, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Em_RQ", this.gridColumn_Qtde_Em_RQ, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Total_Programado", this.gridColumn_Peso_Total_Programado, "{0:#,###,##0.000}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Total_Produzido", this.gridColumn_Peso_Total_Produzido, "{0:#,###,##0.000}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_MP_Total", this.gridColumn_Custo_MP_Total, "{0:#,###,##0.00##}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_PA_Total", this.gridColumn_Custo_PA_Total, "{0:#,###,##0.00##}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Lote", this.gridColumn_Qtde_Lote, "{0:#,###,##0.00##}")});
            this.gridView_Programacoes.Name = "gridView_Programacoes";
            this.gridView_Programacoes.OptionsView.ColumnAutoWidth = false;
            this.gridView_Programacoes.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 0;
            this.gridColumn_Tipo.Width = 80;
            // 
            // gridColumn_Emissao_OP
            // 
            this.gridColumn_Emissao_OP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao_OP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_OP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao_OP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_OP.Caption = "Emissão OP";
            this.gridColumn_Emissao_OP.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Emissao_OP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao_OP.FieldName = "GridCol_Emissao_OP";
            this.gridColumn_Emissao_OP.Name = "gridColumn_Emissao_OP";
            this.gridColumn_Emissao_OP.Visible = true;
            this.gridColumn_Emissao_OP.VisibleIndex = 1;
            this.gridColumn_Emissao_OP.Width = 110;
            // 
            // gridColumn_Numero_OP
            // 
            this.gridColumn_Numero_OP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero_OP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_OP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero_OP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_OP.Caption = "Nº OP";
            this.gridColumn_Numero_OP.FieldName = "GridCol_Numero_OP";
            this.gridColumn_Numero_OP.Name = "gridColumn_Numero_OP";
            this.gridColumn_Numero_OP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero_OP", "{0:N0} programações")});
            this.gridColumn_Numero_OP.Visible = true;
            this.gridColumn_Numero_OP.VisibleIndex = 2;
            this.gridColumn_Numero_OP.Width = 100;
            // 
            // gridColumn_Emissao_Programacao
            // 
            this.gridColumn_Emissao_Programacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao_Programacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_Programacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao_Programacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_Programacao.Caption = "Emissão Programação";
            this.gridColumn_Emissao_Programacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Emissao_Programacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao_Programacao.FieldName = "GridCol_Emissao_Programacao";
            this.gridColumn_Emissao_Programacao.Name = "gridColumn_Emissao_Programacao";
            this.gridColumn_Emissao_Programacao.Visible = true;
            this.gridColumn_Emissao_Programacao.VisibleIndex = 3;
            this.gridColumn_Emissao_Programacao.Width = 110;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.Caption = "Sequência";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 4;
            this.gridColumn_Sequencia.Width = 100;
            // 
            // gridColumn_Numero_PV
            // 
            this.gridColumn_Numero_PV.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero_PV.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_PV.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero_PV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_PV.Caption = "Pedido Venda";
            this.gridColumn_Numero_PV.FieldName = "GridCol_Numero_PV";
            this.gridColumn_Numero_PV.Name = "gridColumn_Numero_PV";
            this.gridColumn_Numero_PV.Visible = true;
            this.gridColumn_Numero_PV.VisibleIndex = 5;
            this.gridColumn_Numero_PV.Width = 100;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente Atendido";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 6;
            this.gridColumn_Cliente.Width = 180;
            // 
            // gridColumn_Produto_Codigo
            // 
            this.gridColumn_Produto_Codigo.Caption = "Código Item";
            this.gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Visible = true;
            this.gridColumn_Produto_Codigo.VisibleIndex = 7;
            this.gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Produto_Descricao
            // 
            this.gridColumn_Produto_Descricao.Caption = "Item Fabricado";
            this.gridColumn_Produto_Descricao.FieldName = "GridCol_Produto_Descricao";
            this.gridColumn_Produto_Descricao.Name = "gridColumn_Produto_Descricao";
            this.gridColumn_Produto_Descricao.Visible = true;
            this.gridColumn_Produto_Descricao.VisibleIndex = 8;
            this.gridColumn_Produto_Descricao.Width = 180;
            // 
            // gridColumn_UN
            // 
            this.gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.Caption = "UN";
            this.gridColumn_UN.FieldName = "GridCol_UN";
            this.gridColumn_UN.Name = "gridColumn_UN";
            this.gridColumn_UN.Visible = true;
            this.gridColumn_UN.VisibleIndex = 9;
            this.gridColumn_UN.Width = 45;
            // 
            // gridColumn_Qtde_Programada
            // 
            this.gridColumn_Qtde_Programada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Programada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Programada.Caption = "Qtde Programada";
            this.gridColumn_Qtde_Programada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Programada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Programada.FieldName = "GridCol_Qtde_Programada";
            this.gridColumn_Qtde_Programada.Name = "gridColumn_Qtde_Programada";
            this.gridColumn_Qtde_Programada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Programada", "{0:N2}")});
            this.gridColumn_Qtde_Programada.Visible = true;
            this.gridColumn_Qtde_Programada.VisibleIndex = 10;
            this.gridColumn_Qtde_Programada.Width = 100;
            // 
            // gridColumn_Qtde_Produzida
            // 
            this.gridColumn_Qtde_Produzida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Produzida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Produzida.Caption = "Qtde Produzida";
            this.gridColumn_Qtde_Produzida.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Produzida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Produzida.FieldName = "GridCol_Qtde_Produzida";
            this.gridColumn_Qtde_Produzida.Name = "gridColumn_Qtde_Produzida";
            this.gridColumn_Qtde_Produzida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Produzida", "{0:N2}")});
            this.gridColumn_Qtde_Produzida.Visible = true;
            this.gridColumn_Qtde_Produzida.VisibleIndex = 11;
            this.gridColumn_Qtde_Produzida.Width = 100;
            // 
            // gridColumn_Qtde_Desvio
            // 
            this.gridColumn_Qtde_Desvio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Desvio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Desvio.Caption = "Qtde Desvio";
            this.gridColumn_Qtde_Desvio.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Desvio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Desvio.FieldName = "GridCol_Qtde_Desvio";
            this.gridColumn_Qtde_Desvio.Name = "gridColumn_Qtde_Desvio";
            this.gridColumn_Qtde_Desvio.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Desvio", "{0:N2}")});
            this.gridColumn_Qtde_Desvio.Visible = true;
            this.gridColumn_Qtde_Desvio.VisibleIndex = 12;
            this.gridColumn_Qtde_Desvio.Width = 100;
            // 
            // gridColumn_Data_Conclusao
            // 
            this.gridColumn_Data_Conclusao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Conclusao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Conclusao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Conclusao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Conclusao.Caption = "Conclusão";
            this.gridColumn_Data_Conclusao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Conclusao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Conclusao.FieldName = "GridCol_Data_Conclusao";
            this.gridColumn_Data_Conclusao.Name = "gridColumn_Data_Conclusao";
            this.gridColumn_Data_Conclusao.Visible = true;
            this.gridColumn_Data_Conclusao.VisibleIndex = 13;
            this.gridColumn_Data_Conclusao.Width = 110;
            // 
            // gridColumn_PV_Doc_Atendido
            // 
            this.gridColumn_PV_Doc_Atendido.Caption = "PV Doc Atendido";
            this.gridColumn_PV_Doc_Atendido.FieldName = "GridCol_PV_Doc_Atendido";
            this.gridColumn_PV_Doc_Atendido.Name = "gridColumn_PV_Doc_Atendido";
            this.gridColumn_PV_Doc_Atendido.Visible = true;
            this.gridColumn_PV_Doc_Atendido.VisibleIndex = 14;
            this.gridColumn_PV_Doc_Atendido.Width = 100;
            // 
            // gridColumn_PV_Item_Pedido
            // 
            this.gridColumn_PV_Item_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_PV_Item_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_PV_Item_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_PV_Item_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_PV_Item_Pedido.Caption = "PV Nº Item Ped";
            this.gridColumn_PV_Item_Pedido.FieldName = "GridCol_PV_Item_Pedido";
            this.gridColumn_PV_Item_Pedido.Name = "gridColumn_PV_Item_Pedido";
            this.gridColumn_PV_Item_Pedido.Width = 80;
            // 
            // gridColumn_Qtde_Em_RQ
            // 
            this.gridColumn_Qtde_Em_RQ.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Em_RQ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Em_RQ.Caption = "Qtde Em RQ";
            this.gridColumn_Qtde_Em_RQ.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Em_RQ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Em_RQ.FieldName = "GridCol_Qtde_Em_RQ";
            this.gridColumn_Qtde_Em_RQ.Name = "gridColumn_Qtde_Em_RQ";
            this.gridColumn_Qtde_Em_RQ.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Em_RQ", "{0:N2}")});
            this.gridColumn_Qtde_Em_RQ.Width = 90;
            // 
            // gridColumn_Perc_Concluido
            // 
            this.gridColumn_Perc_Concluido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Concluido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Concluido.Caption = "% Concluído";
            this.gridColumn_Perc_Concluido.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_Concluido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Concluido.FieldName = "GridCol_Perc_Concluido";
            this.gridColumn_Perc_Concluido.Name = "gridColumn_Perc_Concluido";
            this.gridColumn_Perc_Concluido.Width = 80;
            // 
            // gridColumn_Previsao_Inicio
            // 
            this.gridColumn_Previsao_Inicio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Previsao_Inicio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Previsao_Inicio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Previsao_Inicio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Previsao_Inicio.Caption = "Previsão Início";
            this.gridColumn_Previsao_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Previsao_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Previsao_Inicio.FieldName = "GridCol_Previsao_Inicio";
            this.gridColumn_Previsao_Inicio.Name = "gridColumn_Previsao_Inicio";
            this.gridColumn_Previsao_Inicio.Width = 110;
            // 
            // gridColumn_Previsao_Fim
            // 
            this.gridColumn_Previsao_Fim.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Previsao_Fim.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Previsao_Fim.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Previsao_Fim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Previsao_Fim.Caption = "Previsão Fim";
            this.gridColumn_Previsao_Fim.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Previsao_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Previsao_Fim.FieldName = "GridCol_Previsao_Fim";
            this.gridColumn_Previsao_Fim.Name = "gridColumn_Previsao_Fim";
            this.gridColumn_Previsao_Fim.Width = 110;
            // 
            // gridColumn_Posicao
            // 
            this.gridColumn_Posicao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Posicao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Posicao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Posicao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Posicao.Caption = "Posição";
            this.gridColumn_Posicao.FieldName = "GridCol_Posicao";
            this.gridColumn_Posicao.Name = "gridColumn_Posicao";
            this.gridColumn_Posicao.Width = 90;
            // 
            // gridColumn_Criador
            // 
            this.gridColumn_Criador.Caption = "Criador";
            this.gridColumn_Criador.FieldName = "GridCol_Criador";
            this.gridColumn_Criador.Name = "gridColumn_Criador";
            this.gridColumn_Criador.Width = 140;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Coletor_Bloqueado
            // 
            this.gridColumn_Coletor_Bloqueado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Bloqueado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Bloqueado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Bloqueado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Bloqueado.Caption = "Status do Coletor";
            this.gridColumn_Coletor_Bloqueado.FieldName = "GridCol_Coletor_Bloqueado";
            this.gridColumn_Coletor_Bloqueado.Name = "gridColumn_Coletor_Bloqueado";
            this.gridColumn_Coletor_Bloqueado.Width = 100;
            // 
            // gridColumn_Peso_Liquido_Unit
            // 
            this.gridColumn_Peso_Liquido_Unit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Unit.Caption = "Peso Líquido Unit.";
            this.gridColumn_Peso_Liquido_Unit.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Peso_Liquido_Unit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Unit.FieldName = "GridCol_Peso_Liquido_Unit";
            this.gridColumn_Peso_Liquido_Unit.Name = "gridColumn_Peso_Liquido_Unit";
            this.gridColumn_Peso_Liquido_Unit.Width = 90;
            // 
            // gridColumn_Peso_Total_Programado
            // 
            this.gridColumn_Peso_Total_Programado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Total_Programado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Total_Programado.Caption = "Peso Líquido Total Programado";
            this.gridColumn_Peso_Total_Programado.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Peso_Total_Programado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Total_Programado.FieldName = "GridCol_Peso_Total_Programado";
            this.gridColumn_Peso_Total_Programado.Name = "gridColumn_Peso_Total_Programado";
            this.gridColumn_Peso_Total_Programado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Total_Programado", "{0:#,###,##0.000}")});
            this.gridColumn_Peso_Total_Programado.Width = 100;
            // 
            // gridColumn_Peso_Total_Produzido
            // 
            this.gridColumn_Peso_Total_Produzido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Total_Produzido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Total_Produzido.Caption = "Peso Líquido Total Produzido";
            this.gridColumn_Peso_Total_Produzido.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Peso_Total_Produzido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Total_Produzido.FieldName = "GridCol_Peso_Total_Produzido";
            this.gridColumn_Peso_Total_Produzido.Name = "gridColumn_Peso_Total_Produzido";
            this.gridColumn_Peso_Total_Produzido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Total_Produzido", "{0:#,###,##0.000}")});
            this.gridColumn_Peso_Total_Produzido.Width = 100;
            // 
            // gridColumn_Custo_MP_Total
            // 
            this.gridColumn_Custo_MP_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_MP_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_MP_Total.Caption = "Custo MP Total";
            this.gridColumn_Custo_MP_Total.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_MP_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_MP_Total.FieldName = "GridCol_Custo_MP_Total";
            this.gridColumn_Custo_MP_Total.Name = "gridColumn_Custo_MP_Total";
            this.gridColumn_Custo_MP_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_MP_Total", "{0:#,###,##0.00##}")});
            this.gridColumn_Custo_MP_Total.Width = 100;
            // 
            // gridColumn_Custo_MP_Unit
            // 
            this.gridColumn_Custo_MP_Unit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_MP_Unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_MP_Unit.Caption = "Custo MP Unit";
            this.gridColumn_Custo_MP_Unit.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_MP_Unit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_MP_Unit.FieldName = "GridCol_Custo_MP_Unit";
            this.gridColumn_Custo_MP_Unit.Name = "gridColumn_Custo_MP_Unit";
            this.gridColumn_Custo_MP_Unit.Width = 90;
            // 
            // gridColumn_Custo_MP_Kg
            // 
            this.gridColumn_Custo_MP_Kg.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_MP_Kg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_MP_Kg.Caption = "Custo MP/Kg";
            this.gridColumn_Custo_MP_Kg.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_MP_Kg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_MP_Kg.FieldName = "GridCol_Custo_MP_Kg";
            this.gridColumn_Custo_MP_Kg.Name = "gridColumn_Custo_MP_Kg";
            this.gridColumn_Custo_MP_Kg.Width = 90;
            // 
            // gridColumn_Custo_PA_Total
            // 
            this.gridColumn_Custo_PA_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_PA_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_PA_Total.Caption = "Custo PA Total";
            this.gridColumn_Custo_PA_Total.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_PA_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_PA_Total.FieldName = "GridCol_Custo_PA_Total";
            this.gridColumn_Custo_PA_Total.Name = "gridColumn_Custo_PA_Total";
            this.gridColumn_Custo_PA_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_PA_Total", "{0:#,###,##0.00##}")});
            this.gridColumn_Custo_PA_Total.Width = 100;
            // 
            // gridColumn_Custo_PA_Unit
            // 
            this.gridColumn_Custo_PA_Unit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_PA_Unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_PA_Unit.Caption = "Custo PA Unit";
            this.gridColumn_Custo_PA_Unit.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_PA_Unit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_PA_Unit.FieldName = "GridCol_Custo_PA_Unit";
            this.gridColumn_Custo_PA_Unit.Name = "gridColumn_Custo_PA_Unit";
            this.gridColumn_Custo_PA_Unit.Width = 90;
            // 
            // gridColumn_Custo_PA_Kg
            // 
            this.gridColumn_Custo_PA_Kg.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_PA_Kg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_PA_Kg.Caption = "Custo PA/Kg";
            this.gridColumn_Custo_PA_Kg.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Custo_PA_Kg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_PA_Kg.FieldName = "GridCol_Custo_PA_Kg";
            this.gridColumn_Custo_PA_Kg.Name = "gridColumn_Custo_PA_Kg";
            this.gridColumn_Custo_PA_Kg.Width = 90;
            // 
            // gridColumn_Lote
            // 
            this.gridColumn_Lote.Caption = "Lote/Corrida/Série";
            this.gridColumn_Lote.FieldName = "GridCol_Lote";
            this.gridColumn_Lote.Name = "gridColumn_Lote";
            this.gridColumn_Lote.Width = 110;
            // 
            // gridColumn_Qtde_Lote
            // 
            this.gridColumn_Qtde_Lote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Lote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Lote.Caption = "Qtde Lote/Corrida/Série";
            this.gridColumn_Qtde_Lote.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Qtde_Lote.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Lote.FieldName = "GridCol_Qtde_Lote";
            this.gridColumn_Qtde_Lote.Name = "gridColumn_Qtde_Lote";
            this.gridColumn_Qtde_Lote.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Lote", "{0:#,###,##0.00##}")});
            this.gridColumn_Qtde_Lote.Width = 100;
            // 
            // gridColumn_Ultimo_Apontamento
            // 
            this.gridColumn_Ultimo_Apontamento.Caption = "Último Apontamento";
            this.gridColumn_Ultimo_Apontamento.FieldName = "GridCol_Ultimo_Apontamento";
            this.gridColumn_Ultimo_Apontamento.Name = "gridColumn_Ultimo_Apontamento";
            this.gridColumn_Ultimo_Apontamento.Width = 140;
            // 
            // gridColumn_ID_Programacao
            // 
            this.gridColumn_ID_Programacao.Caption = "ID Programação";
            this.gridColumn_ID_Programacao.FieldName = "GridCol_ID_Programacao";
            this.gridColumn_ID_Programacao.Name = "gridColumn_ID_Programacao";
            this.gridColumn_ID_Programacao.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_ID_Programacao.Width = 75;
            // 
            // gridColumn_Pkey_Programacao
            // 
            this.gridColumn_Pkey_Programacao.Caption = "Pkey Programação";
            this.gridColumn_Pkey_Programacao.FieldName = "GridCol_Pkey_Programacao";
            this.gridColumn_Pkey_Programacao.Name = "gridColumn_Pkey_Programacao";
            this.gridColumn_Pkey_Programacao.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey_Programacao.Width = 75;
            // 
            // gridColumn_ID_OP
            // 
            this.gridColumn_ID_OP.Caption = "ID OP";
            this.gridColumn_ID_OP.FieldName = "GridCol_ID_OP";
            this.gridColumn_ID_OP.Name = "gridColumn_ID_OP";
            this.gridColumn_ID_OP.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_ID_OP.Width = 75;
            // 
            // gridColumn_Pkey_OP
            // 
            this.gridColumn_Pkey_OP.Caption = "Pkey OP";
            this.gridColumn_Pkey_OP.FieldName = "GridCol_Pkey_OP";
            this.gridColumn_Pkey_OP.Name = "gridColumn_Pkey_OP";
            this.gridColumn_Pkey_OP.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey_OP.Width = 75;
            // 
            // gridColumn_Produto_Pkey
            // 
            this.gridColumn_Produto_Pkey.Caption = "Pkey Produto";
            this.gridColumn_Produto_Pkey.FieldName = "GridCol_Produto_Pkey";
            this.gridColumn_Produto_Pkey.Name = "gridColumn_Produto_Pkey";
            this.gridColumn_Produto_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Produto_Pkey.Width = 75;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1108, 163);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("setdetaillevel", "image://svgimages/spreadsheet/setdetaillevel.svg");
            this.svgImageCollection.Add("bo_audit_changehistory", "image://svgimages/business objects/bo_audit_changehistory.svg");
            this.svgImageCollection.Add("hyperlink", "image://svgimages/richedit/hyperlink.svg");
            this.svgImageCollection.Add("baixar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.baixar"))));
            this.svgImageCollection.Add("cancelar_baixa", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.cancelar_baixa"))));
            this.svgImageCollection.Add("ficha_circulante", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.ficha_circulante"))));
            this.svgImageCollection.Add("lote_fabricado", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.lote_fabricado"))));
            this.svgImageCollection.Add("lote_componentes", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.lote_componentes"))));
            this.svgImageCollection.Add("avancado", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.avancado"))));
            // 
            // uscManutencao_OP_Programacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Programacoes);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_OP_Programacoes";
            this.Size = new System.Drawing.Size(1108, 488);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Programacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Programacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Programacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Programacoes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao_Programacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_PV;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Programada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Produzida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Desvio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Conclusao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Doc_Atendido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Item_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Em_RQ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Concluido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Previsao_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Previsao_Fim;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Coletor_Bloqueado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Total_Programado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Total_Produzido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_MP_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_MP_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_MP_Kg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_PA_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_PA_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_PA_Kg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID_Programacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Programacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
    }
}
