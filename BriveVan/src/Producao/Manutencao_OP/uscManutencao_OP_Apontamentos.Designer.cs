namespace BriveVan.Producao.Manutencao_OP {
    partial class uscManutencao_OP_Apontamentos {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.gridControl_Apontamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Apontamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Programado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Operador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atividade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Oper = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Equipamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Producao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Setup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Padrao_Ponderado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote_Previsto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Apontamento_Final = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Concluido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Padrao_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Nao_Produtivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Producao_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Producao_Hrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tempo_Setup_Hrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Hora_Maq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Coletor_Primeiro_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Coletor_Ultimo_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Coletor_Em_Aberto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RQ_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RQ_Defeito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RQ_Causa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RQ_Area = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RQ_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ano_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mes_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Semana_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_AZ_Qtde_Cachos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_AZ_Peso_Cacho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_Apontamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Apontamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Apontamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Apontamentos
            // 
            this.gridControl_Apontamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Apontamentos.Location = new System.Drawing.Point(0, 163);
            this.gridControl_Apontamentos.MainView = this.gridView_Apontamentos;
            this.gridControl_Apontamentos.Name = "gridControl_Apontamentos";
            this.gridControl_Apontamentos.Size = new System.Drawing.Size(1108, 325);
            this.gridControl_Apontamentos.TabIndex = 6;
            this.gridControl_Apontamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Apontamentos});
            // 
            // gridView_Apontamentos
            // 
            this.gridView_Apontamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero_OP,
            this.gridColumn_Emissao_OP,
            this.gridColumn_Produto_Descricao,
            this.gridColumn_Programado,
            this.gridColumn_Sequencia,
            this.gridColumn_Data_Apontamento,
            this.gridColumn_Operador,
            this.gridColumn_Atividade,
            this.gridColumn_Oper,
            this.gridColumn_Equipamento,
            this.gridColumn_Tempo_Producao,
            this.gridColumn_Tempo_Setup,
            this.gridColumn_Tempo_Padrao_Ponderado,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Tipo_OP,
            this.gridColumn_Peso_Liquido,
            this.gridColumn_Lote_Previsto,
            this.gridColumn_Data_Apontamento_Final,
            this.gridColumn_Quantidade,
            this.gridColumn_Concluido,
            this.gridColumn_Tempo_Padrao_Unit,
            this.gridColumn_Tempo_Nao_Produtivo,
            this.gridColumn_Tempo_Total,
            this.gridColumn_Tempo_Producao_Unitario,
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs,
            this.gridColumn_Tempo_Producao_Hrs,
            this.gridColumn_Tempo_Setup_Hrs,
            this.gridColumn_Custo_Hora_Maq,
            this.gridColumn_Custo_Total,
            this.gridColumn_Coletor_Primeiro_Inicio,
            this.gridColumn_Coletor_Ultimo_Fim,
            this.gridColumn_Coletor_Em_Aberto,
            this.gridColumn_RQ_Numero,
            this.gridColumn_RQ_Defeito,
            this.gridColumn_RQ_Causa,
            this.gridColumn_RQ_Area,
            this.gridColumn_RQ_Descricao,
            this.gridColumn_Ano_Apontamento,
            this.gridColumn_Mes_Apontamento,
            this.gridColumn_Semana_Apontamento,
            this.gridColumn_AZ_Qtde_Cachos,
            this.gridColumn_AZ_Peso_Cacho,
            this.gridColumn_Pkey_Apontamento,
            this.gridColumn_ID_OP,
            this.gridColumn_Pkey_OP,
            this.gridColumn_Produto_Pkey});
            this.gridView_Apontamentos.GridControl = this.gridControl_Apontamentos;
            this.gridView_Apontamentos.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Producao", this.gridColumn_Tempo_Producao, "{0:#,###,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Setup", this.gridColumn_Tempo_Setup, "{0:#,###,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Padrao_Ponderado", this.gridColumn_Tempo_Padrao_Ponderado, "{0:#,###,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", this.gridColumn_Quantidade, "{0:#,###,##0.00##}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Nao_Produtivo", this.gridColumn_Tempo_Nao_Produtivo, "{0:#,###,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Total", this.gridColumn_Tempo_Total, "{0:#,###,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Padrao_Ponderado_Hrs", this.gridColumn_Tempo_Padrao_Ponderado_Hrs, "{0:#,###,##0.000}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Producao_Hrs", this.gridColumn_Tempo_Producao_Hrs, "{0:#,###,##0.000}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Setup_Hrs", this.gridColumn_Tempo_Setup_Hrs, "{0:#,###,##0.000}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Total", this.gridColumn_Custo_Total, "{0:c2}")});
            this.gridView_Apontamentos.Name = "gridView_Apontamentos";
            this.gridView_Apontamentos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Apontamentos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Numero_OP
            // 
            this.gridColumn_Numero_OP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero_OP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_OP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero_OP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero_OP.Caption = "OP Nº";
            this.gridColumn_Numero_OP.FieldName = "GridCol_Numero_OP";
            this.gridColumn_Numero_OP.Name = "gridColumn_Numero_OP";
            this.gridColumn_Numero_OP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero_OP", "{0:N0} apontamentos")});
            this.gridColumn_Numero_OP.Visible = true;
            this.gridColumn_Numero_OP.VisibleIndex = 0;
            this.gridColumn_Numero_OP.Width = 75;
            // 
            // gridColumn_Emissao_OP
            // 
            this.gridColumn_Emissao_OP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao_OP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_OP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao_OP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao_OP.Caption = "Emissão OP";
            this.gridColumn_Emissao_OP.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao_OP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao_OP.FieldName = "GridCol_Emissao_OP";
            this.gridColumn_Emissao_OP.Name = "gridColumn_Emissao_OP";
            this.gridColumn_Emissao_OP.Visible = true;
            this.gridColumn_Emissao_OP.VisibleIndex = 1;
            this.gridColumn_Emissao_OP.Width = 75;
            // 
            // gridColumn_Produto_Descricao
            // 
            this.gridColumn_Produto_Descricao.Caption = "Item Fabricado";
            this.gridColumn_Produto_Descricao.FieldName = "GridCol_Produto_Descricao";
            this.gridColumn_Produto_Descricao.Name = "gridColumn_Produto_Descricao";
            this.gridColumn_Produto_Descricao.Visible = true;
            this.gridColumn_Produto_Descricao.VisibleIndex = 2;
            this.gridColumn_Produto_Descricao.Width = 220;
            // 
            // gridColumn_Programado
            // 
            this.gridColumn_Programado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Programado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Programado.Caption = "Qtde Programada";
            this.gridColumn_Programado.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Programado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Programado.FieldName = "GridCol_Programado";
            this.gridColumn_Programado.Name = "gridColumn_Programado";
            this.gridColumn_Programado.Visible = true;
            this.gridColumn_Programado.VisibleIndex = 3;
            this.gridColumn_Programado.Width = 80;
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
            this.gridColumn_Sequencia.Width = 70;
            // 
            // gridColumn_Data_Apontamento
            // 
            this.gridColumn_Data_Apontamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Apontamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Apontamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Apontamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Apontamento.Caption = "Data Apontamento";
            this.gridColumn_Data_Apontamento.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Apontamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Apontamento.FieldName = "GridCol_Data_Apontamento";
            this.gridColumn_Data_Apontamento.Name = "gridColumn_Data_Apontamento";
            this.gridColumn_Data_Apontamento.Visible = true;
            this.gridColumn_Data_Apontamento.VisibleIndex = 5;
            this.gridColumn_Data_Apontamento.Width = 105;
            // 
            // gridColumn_Operador
            // 
            this.gridColumn_Operador.Caption = "Operador";
            this.gridColumn_Operador.FieldName = "GridCol_Operador";
            this.gridColumn_Operador.Name = "gridColumn_Operador";
            this.gridColumn_Operador.Visible = true;
            this.gridColumn_Operador.VisibleIndex = 6;
            this.gridColumn_Operador.Width = 120;
            // 
            // gridColumn_Atividade
            // 
            this.gridColumn_Atividade.Caption = "Atividade";
            this.gridColumn_Atividade.FieldName = "GridCol_Atividade";
            this.gridColumn_Atividade.Name = "gridColumn_Atividade";
            this.gridColumn_Atividade.Visible = true;
            this.gridColumn_Atividade.VisibleIndex = 7;
            this.gridColumn_Atividade.Width = 150;
            // 
            // gridColumn_Oper
            // 
            this.gridColumn_Oper.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Oper.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Oper.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Oper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Oper.Caption = "Oper";
            this.gridColumn_Oper.FieldName = "GridCol_Oper";
            this.gridColumn_Oper.Name = "gridColumn_Oper";
            this.gridColumn_Oper.Visible = true;
            this.gridColumn_Oper.VisibleIndex = 8;
            this.gridColumn_Oper.Width = 45;
            // 
            // gridColumn_Equipamento
            // 
            this.gridColumn_Equipamento.Caption = "Equipamento";
            this.gridColumn_Equipamento.FieldName = "GridCol_Equipamento";
            this.gridColumn_Equipamento.Name = "gridColumn_Equipamento";
            this.gridColumn_Equipamento.Visible = true;
            this.gridColumn_Equipamento.VisibleIndex = 9;
            this.gridColumn_Equipamento.Width = 180;
            // 
            // gridColumn_Tempo_Producao
            // 
            this.gridColumn_Tempo_Producao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Producao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Producao.Caption = "Tempo Produção";
            this.gridColumn_Tempo_Producao.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Producao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Producao.FieldName = "GridCol_Tempo_Producao";
            this.gridColumn_Tempo_Producao.Name = "gridColumn_Tempo_Producao";
            this.gridColumn_Tempo_Producao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Producao", "{0:#,###,##0.00}")});
            this.gridColumn_Tempo_Producao.Visible = true;
            this.gridColumn_Tempo_Producao.VisibleIndex = 10;
            this.gridColumn_Tempo_Producao.Width = 80;
            // 
            // gridColumn_Tempo_Setup
            // 
            this.gridColumn_Tempo_Setup.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Setup.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Setup.Caption = "Tempo Setup";
            this.gridColumn_Tempo_Setup.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Setup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Setup.FieldName = "GridCol_Tempo_Setup";
            this.gridColumn_Tempo_Setup.Name = "gridColumn_Tempo_Setup";
            this.gridColumn_Tempo_Setup.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Setup", "{0:#,###,##0.00}")});
            this.gridColumn_Tempo_Setup.Visible = true;
            this.gridColumn_Tempo_Setup.VisibleIndex = 11;
            this.gridColumn_Tempo_Setup.Width = 80;
            // 
            // gridColumn_Tempo_Padrao_Ponderado
            // 
            this.gridColumn_Tempo_Padrao_Ponderado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Padrao_Ponderado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Padrao_Ponderado.Caption = "Tempo Padrão Ponderado";
            this.gridColumn_Tempo_Padrao_Ponderado.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Padrao_Ponderado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Padrao_Ponderado.FieldName = "GridCol_Tempo_Padrao_Ponderado";
            this.gridColumn_Tempo_Padrao_Ponderado.Name = "gridColumn_Tempo_Padrao_Ponderado";
            this.gridColumn_Tempo_Padrao_Ponderado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Padrao_Ponderado", "{0:#,###,##0.00}")});
            this.gridColumn_Tempo_Padrao_Ponderado.Visible = true;
            this.gridColumn_Tempo_Padrao_Ponderado.VisibleIndex = 12;
            this.gridColumn_Tempo_Padrao_Ponderado.Width = 90;
            // 
            // gridColumn_Produto_Codigo
            // 
            this.gridColumn_Produto_Codigo.Caption = "Código Item Fabricado";
            this.gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Tipo_OP
            // 
            this.gridColumn_Tipo_OP.Caption = "Tipo de OP";
            this.gridColumn_Tipo_OP.FieldName = "GridCol_Tipo_OP";
            this.gridColumn_Tipo_OP.Name = "gridColumn_Tipo_OP";
            this.gridColumn_Tipo_OP.Width = 120;
            // 
            // gridColumn_Peso_Liquido
            // 
            this.gridColumn_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido.Caption = "Peso Líquido";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido.FieldName = "GridCol_Peso_Liquido";
            this.gridColumn_Peso_Liquido.Name = "gridColumn_Peso_Liquido";
            this.gridColumn_Peso_Liquido.Width = 80;
            // 
            // gridColumn_Lote_Previsto
            // 
            this.gridColumn_Lote_Previsto.Caption = "Lote Previsto";
            this.gridColumn_Lote_Previsto.FieldName = "GridCol_Lote_Previsto";
            this.gridColumn_Lote_Previsto.Name = "gridColumn_Lote_Previsto";
            this.gridColumn_Lote_Previsto.Width = 100;
            // 
            // gridColumn_Data_Apontamento_Final
            // 
            this.gridColumn_Data_Apontamento_Final.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Apontamento_Final.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Apontamento_Final.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Apontamento_Final.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Apontamento_Final.Caption = "Data Apontamento Final";
            this.gridColumn_Data_Apontamento_Final.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Apontamento_Final.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Apontamento_Final.FieldName = "GridCol_Data_Apontamento_Final";
            this.gridColumn_Data_Apontamento_Final.Name = "gridColumn_Data_Apontamento_Final";
            this.gridColumn_Data_Apontamento_Final.Width = 105;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,###,##0.00##}")});
            this.gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Concluido
            // 
            this.gridColumn_Concluido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Concluido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Concluido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Concluido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Concluido.Caption = "Concluído";
            this.gridColumn_Concluido.FieldName = "GridCol_Concluido";
            this.gridColumn_Concluido.Name = "gridColumn_Concluido";
            this.gridColumn_Concluido.Width = 70;
            // 
            // gridColumn_Tempo_Padrao_Unit
            // 
            this.gridColumn_Tempo_Padrao_Unit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Padrao_Unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Padrao_Unit.Caption = "Tempo Padrão Unit";
            this.gridColumn_Tempo_Padrao_Unit.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Padrao_Unit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Padrao_Unit.FieldName = "GridCol_Tempo_Padrao_Unit";
            this.gridColumn_Tempo_Padrao_Unit.Name = "gridColumn_Tempo_Padrao_Unit";
            this.gridColumn_Tempo_Padrao_Unit.Width = 80;
            // 
            // gridColumn_Tempo_Nao_Produtivo
            // 
            this.gridColumn_Tempo_Nao_Produtivo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Nao_Produtivo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Nao_Produtivo.Caption = "Tempo Não Produtivo";
            this.gridColumn_Tempo_Nao_Produtivo.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Nao_Produtivo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Nao_Produtivo.FieldName = "GridCol_Tempo_Nao_Produtivo";
            this.gridColumn_Tempo_Nao_Produtivo.Name = "gridColumn_Tempo_Nao_Produtivo";
            this.gridColumn_Tempo_Nao_Produtivo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Nao_Produtivo", "{0:#,###,##0.00}")});
            this.gridColumn_Tempo_Nao_Produtivo.Width = 80;
            // 
            // gridColumn_Tempo_Total
            // 
            this.gridColumn_Tempo_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Total.Caption = "Tempo Total";
            this.gridColumn_Tempo_Total.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Total.FieldName = "GridCol_Tempo_Total";
            this.gridColumn_Tempo_Total.Name = "gridColumn_Tempo_Total";
            this.gridColumn_Tempo_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Total", "{0:#,###,##0.00}")});
            this.gridColumn_Tempo_Total.Width = 80;
            // 
            // gridColumn_Tempo_Producao_Unitario
            // 
            this.gridColumn_Tempo_Producao_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Producao_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Producao_Unitario.Caption = "Tempo Produção Unitário";
            this.gridColumn_Tempo_Producao_Unitario.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_Tempo_Producao_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Producao_Unitario.FieldName = "GridCol_Tempo_Producao_Unitario";
            this.gridColumn_Tempo_Producao_Unitario.Name = "gridColumn_Tempo_Producao_Unitario";
            this.gridColumn_Tempo_Producao_Unitario.Width = 90;
            // 
            // gridColumn_Tempo_Padrao_Ponderado_Hrs
            // 
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.Caption = "Tempo Padrão Ponderado [Hrs]";
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.FieldName = "GridCol_Tempo_Padrao_Ponderado_Hrs";
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.Name = "gridColumn_Tempo_Padrao_Ponderado_Hrs";
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Padrao_Ponderado_Hrs", "{0:#,###,##0.000}")});
            this.gridColumn_Tempo_Padrao_Ponderado_Hrs.Width = 90;
            // 
            // gridColumn_Tempo_Producao_Hrs
            // 
            this.gridColumn_Tempo_Producao_Hrs.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Producao_Hrs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Producao_Hrs.Caption = "Tempo Produção [Hrs]";
            this.gridColumn_Tempo_Producao_Hrs.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Tempo_Producao_Hrs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Producao_Hrs.FieldName = "GridCol_Tempo_Producao_Hrs";
            this.gridColumn_Tempo_Producao_Hrs.Name = "gridColumn_Tempo_Producao_Hrs";
            this.gridColumn_Tempo_Producao_Hrs.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Producao_Hrs", "{0:#,###,##0.000}")});
            this.gridColumn_Tempo_Producao_Hrs.Width = 85;
            // 
            // gridColumn_Tempo_Setup_Hrs
            // 
            this.gridColumn_Tempo_Setup_Hrs.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tempo_Setup_Hrs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Tempo_Setup_Hrs.Caption = "Tempo Setup [Hrs]";
            this.gridColumn_Tempo_Setup_Hrs.DisplayFormat.FormatString = "{0:#,###,##0.000}";
            this.gridColumn_Tempo_Setup_Hrs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tempo_Setup_Hrs.FieldName = "GridCol_Tempo_Setup_Hrs";
            this.gridColumn_Tempo_Setup_Hrs.Name = "gridColumn_Tempo_Setup_Hrs";
            this.gridColumn_Tempo_Setup_Hrs.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Tempo_Setup_Hrs", "{0:#,###,##0.000}")});
            this.gridColumn_Tempo_Setup_Hrs.Width = 85;
            // 
            // gridColumn_Custo_Hora_Maq
            // 
            this.gridColumn_Custo_Hora_Maq.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Hora_Maq.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Hora_Maq.Caption = "Custo Hora Máq";
            this.gridColumn_Custo_Hora_Maq.DisplayFormat.FormatString = "{0:c2}";
            this.gridColumn_Custo_Hora_Maq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Hora_Maq.FieldName = "GridCol_Custo_Hora_Maq";
            this.gridColumn_Custo_Hora_Maq.Name = "gridColumn_Custo_Hora_Maq";
            this.gridColumn_Custo_Hora_Maq.Width = 85;
            // 
            // gridColumn_Custo_Total
            // 
            this.gridColumn_Custo_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Total.Caption = "Custo Total";
            this.gridColumn_Custo_Total.DisplayFormat.FormatString = "{0:c2}";
            this.gridColumn_Custo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Total.FieldName = "GridCol_Custo_Total";
            this.gridColumn_Custo_Total.Name = "gridColumn_Custo_Total";
            this.gridColumn_Custo_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Total", "{0:c2}")});
            this.gridColumn_Custo_Total.Width = 90;
            // 
            // gridColumn_Coletor_Primeiro_Inicio
            // 
            this.gridColumn_Coletor_Primeiro_Inicio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Primeiro_Inicio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Primeiro_Inicio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Primeiro_Inicio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Primeiro_Inicio.Caption = "Coletor Primeiro Início";
            this.gridColumn_Coletor_Primeiro_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Coletor_Primeiro_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Coletor_Primeiro_Inicio.FieldName = "GridCol_Coletor_Primeiro_Inicio";
            this.gridColumn_Coletor_Primeiro_Inicio.Name = "gridColumn_Coletor_Primeiro_Inicio";
            this.gridColumn_Coletor_Primeiro_Inicio.Width = 105;
            // 
            // gridColumn_Coletor_Ultimo_Fim
            // 
            this.gridColumn_Coletor_Ultimo_Fim.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Ultimo_Fim.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Ultimo_Fim.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Ultimo_Fim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Ultimo_Fim.Caption = "Coletor Último Fim";
            this.gridColumn_Coletor_Ultimo_Fim.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Coletor_Ultimo_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Coletor_Ultimo_Fim.FieldName = "GridCol_Coletor_Ultimo_Fim";
            this.gridColumn_Coletor_Ultimo_Fim.Name = "gridColumn_Coletor_Ultimo_Fim";
            this.gridColumn_Coletor_Ultimo_Fim.Width = 105;
            // 
            // gridColumn_Coletor_Em_Aberto
            // 
            this.gridColumn_Coletor_Em_Aberto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Em_Aberto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Em_Aberto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Coletor_Em_Aberto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coletor_Em_Aberto.Caption = "Em Aberto no Coletor";
            this.gridColumn_Coletor_Em_Aberto.FieldName = "GridCol_Coletor_Em_Aberto";
            this.gridColumn_Coletor_Em_Aberto.Name = "gridColumn_Coletor_Em_Aberto";
            this.gridColumn_Coletor_Em_Aberto.Width = 80;
            // 
            // gridColumn_RQ_Numero
            // 
            this.gridColumn_RQ_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RQ_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_RQ_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_RQ_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_RQ_Numero.Caption = "RQ Nº";
            this.gridColumn_RQ_Numero.FieldName = "GridCol_RQ_Numero";
            this.gridColumn_RQ_Numero.Name = "gridColumn_RQ_Numero";
            this.gridColumn_RQ_Numero.Width = 70;
            // 
            // gridColumn_RQ_Defeito
            // 
            this.gridColumn_RQ_Defeito.Caption = "RQ Defeito";
            this.gridColumn_RQ_Defeito.FieldName = "GridCol_RQ_Defeito";
            this.gridColumn_RQ_Defeito.Name = "gridColumn_RQ_Defeito";
            this.gridColumn_RQ_Defeito.Width = 130;
            // 
            // gridColumn_RQ_Causa
            // 
            this.gridColumn_RQ_Causa.Caption = "RQ Causa";
            this.gridColumn_RQ_Causa.FieldName = "GridCol_RQ_Causa";
            this.gridColumn_RQ_Causa.Name = "gridColumn_RQ_Causa";
            this.gridColumn_RQ_Causa.Width = 130;
            // 
            // gridColumn_RQ_Area
            // 
            this.gridColumn_RQ_Area.Caption = "RQ Área";
            this.gridColumn_RQ_Area.FieldName = "GridCol_RQ_Area";
            this.gridColumn_RQ_Area.Name = "gridColumn_RQ_Area";
            this.gridColumn_RQ_Area.Width = 110;
            // 
            // gridColumn_RQ_Descricao
            // 
            this.gridColumn_RQ_Descricao.Caption = "RQ Descrição";
            this.gridColumn_RQ_Descricao.FieldName = "GridCol_RQ_Descricao";
            this.gridColumn_RQ_Descricao.Name = "gridColumn_RQ_Descricao";
            this.gridColumn_RQ_Descricao.Width = 200;
            // 
            // gridColumn_Ano_Apontamento
            // 
            this.gridColumn_Ano_Apontamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ano_Apontamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ano_Apontamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ano_Apontamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ano_Apontamento.Caption = "Ano Apontamento";
            this.gridColumn_Ano_Apontamento.DisplayFormat.FormatString = "0";
            this.gridColumn_Ano_Apontamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ano_Apontamento.FieldName = "GridCol_Ano_Apontamento";
            this.gridColumn_Ano_Apontamento.Name = "gridColumn_Ano_Apontamento";
            this.gridColumn_Ano_Apontamento.Width = 70;
            // 
            // gridColumn_Mes_Apontamento
            // 
            this.gridColumn_Mes_Apontamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Mes_Apontamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Mes_Apontamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Mes_Apontamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Mes_Apontamento.Caption = "Mês Apontamento";
            this.gridColumn_Mes_Apontamento.FieldName = "GridCol_Mes_Apontamento";
            this.gridColumn_Mes_Apontamento.Name = "gridColumn_Mes_Apontamento";
            this.gridColumn_Mes_Apontamento.Width = 70;
            // 
            // gridColumn_Semana_Apontamento
            // 
            this.gridColumn_Semana_Apontamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Semana_Apontamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Semana_Apontamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Semana_Apontamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Semana_Apontamento.Caption = "Semana Apontamento";
            this.gridColumn_Semana_Apontamento.DisplayFormat.FormatString = "0";
            this.gridColumn_Semana_Apontamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Semana_Apontamento.FieldName = "GridCol_Semana_Apontamento";
            this.gridColumn_Semana_Apontamento.Name = "gridColumn_Semana_Apontamento";
            this.gridColumn_Semana_Apontamento.Width = 70;
            // 
            // gridColumn_AZ_Qtde_Cachos
            // 
            this.gridColumn_AZ_Qtde_Cachos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_AZ_Qtde_Cachos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_AZ_Qtde_Cachos.Caption = "Qtde de Cachos";
            this.gridColumn_AZ_Qtde_Cachos.DisplayFormat.FormatString = "{0:#,###,##0.00}";
            this.gridColumn_AZ_Qtde_Cachos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_AZ_Qtde_Cachos.FieldName = "GridCol_AZ_Qtde_Cachos";
            this.gridColumn_AZ_Qtde_Cachos.Name = "gridColumn_AZ_Qtde_Cachos";
            this.gridColumn_AZ_Qtde_Cachos.Width = 80;
            // 
            // gridColumn_AZ_Peso_Cacho
            // 
            this.gridColumn_AZ_Peso_Cacho.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_AZ_Peso_Cacho.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_AZ_Peso_Cacho.Caption = "Peso do Cacho";
            this.gridColumn_AZ_Peso_Cacho.DisplayFormat.FormatString = "{0:#,###,##0.00##}";
            this.gridColumn_AZ_Peso_Cacho.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_AZ_Peso_Cacho.FieldName = "GridCol_AZ_Peso_Cacho";
            this.gridColumn_AZ_Peso_Cacho.Name = "gridColumn_AZ_Peso_Cacho";
            this.gridColumn_AZ_Peso_Cacho.Width = 80;
            // 
            // gridColumn_Pkey_Apontamento
            // 
            this.gridColumn_Pkey_Apontamento.Caption = "ID Apontamento";
            this.gridColumn_Pkey_Apontamento.FieldName = "GridCol_Pkey_Apontamento";
            this.gridColumn_Pkey_Apontamento.Name = "gridColumn_Pkey_Apontamento";
            this.gridColumn_Pkey_Apontamento.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey_Apontamento.Width = 75;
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
            // uscManutencao_OP_Apontamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Apontamentos);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_OP_Apontamentos";
            this.Size = new System.Drawing.Size(1108, 488);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Apontamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Apontamentos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Apontamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Apontamentos;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Programado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Operador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atividade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Oper;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Producao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Setup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Padrao_Ponderado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Previsto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Apontamento_Final;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Concluido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Padrao_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Nao_Produtivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Producao_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Padrao_Ponderado_Hrs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Producao_Hrs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tempo_Setup_Hrs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Hora_Maq;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Coletor_Primeiro_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Coletor_Ultimo_Fim;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Coletor_Em_Aberto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RQ_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RQ_Defeito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RQ_Causa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RQ_Area;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RQ_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ano_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mes_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Semana_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AZ_Qtde_Cachos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AZ_Peso_Cacho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Apontamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Pkey;
    }
}
