namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_Pedido_Analitico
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Criticidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Rzs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Endereco_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CEP_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bairro_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pais_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Endereco_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CEP_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bairro_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pais_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor_01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor_02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cond_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Transportadora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_de_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ref_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SubTotal_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dt_Entrega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Liberada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Ref_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_Base_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fator_Liquidez = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SubTotal_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_sopo_color = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Prod_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Localizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Fisico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Empenhado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Canal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Moeda_Estrangeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Liberado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Offline_FT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Margem_Liquida_FT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Reposicao_Retroativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_MarkUp_Retroativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Tipo_T = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Flight_Shipp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Departure = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Arrival = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_AWB_BL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Origin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Destination = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Vessel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ex_Date_of_Invoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lista_de_Preco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Familia_N1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Familia_N2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Familia_N3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Offline_PV_IT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ramo_Atividade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkButton_Cancelados = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Faturados = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Liberados = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Producao = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Empenhados = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Todos = new DevExpress.XtraEditors.CheckButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Analitico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Criticidade
            // 
            this.gridColumn_Criticidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Criticidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Criticidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Criticidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Criticidade.Caption = "CRT";
            this.gridColumn_Criticidade.FieldName = "GridCol_Criticidade";
            this.gridColumn_Criticidade.Name = "gridColumn_Criticidade";
            this.gridColumn_Criticidade.Visible = true;
            this.gridColumn_Criticidade.VisibleIndex = 0;
            this.gridColumn_Criticidade.Width = 50;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido.FieldName = "GridCol_Pedido";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 1;
            this.gridColumn_Pedido.Width = 85;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 105;
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Width = 130;
            // 
            // gridColumn_Cliente_Rzs
            // 
            this.gridColumn_Cliente_Rzs.Caption = "Cliente - Razão Social";
            this.gridColumn_Cliente_Rzs.FieldName = "GridCol_Cliente_Rzs";
            this.gridColumn_Cliente_Rzs.Name = "gridColumn_Cliente_Rzs";
            this.gridColumn_Cliente_Rzs.Width = 250;
            // 
            // gridColumn_Endereco_Comercial
            // 
            this.gridColumn_Endereco_Comercial.Caption = "Endereço Comercial";
            this.gridColumn_Endereco_Comercial.FieldName = "GridCol_Endereco_Comercial";
            this.gridColumn_Endereco_Comercial.Name = "gridColumn_Endereco_Comercial";
            this.gridColumn_Endereco_Comercial.Width = 180;
            // 
            // gridColumn_Numero_Comercial
            // 
            this.gridColumn_Numero_Comercial.Caption = "Número Comercial";
            this.gridColumn_Numero_Comercial.FieldName = "GridCol_Numero_Comercial";
            this.gridColumn_Numero_Comercial.Name = "gridColumn_Numero_Comercial";
            this.gridColumn_Numero_Comercial.Width = 80;
            // 
            // gridColumn_CEP_Comercial
            // 
            this.gridColumn_CEP_Comercial.Caption = "CEP Comercial";
            this.gridColumn_CEP_Comercial.FieldName = "GridCol_CEP_Comercial";
            this.gridColumn_CEP_Comercial.Name = "gridColumn_CEP_Comercial";
            this.gridColumn_CEP_Comercial.Width = 80;
            // 
            // gridColumn_Bairro_Comercial
            // 
            this.gridColumn_Bairro_Comercial.Caption = "Bairro Comercial";
            this.gridColumn_Bairro_Comercial.FieldName = "GridCol_Bairro_Comercial";
            this.gridColumn_Bairro_Comercial.Name = "gridColumn_Bairro_Comercial";
            this.gridColumn_Bairro_Comercial.Width = 120;
            // 
            // gridColumn_Cidade_Comercial
            // 
            this.gridColumn_Cidade_Comercial.Caption = "Cidade Comercial";
            this.gridColumn_Cidade_Comercial.FieldName = "GridCol_Cidade_Comercial";
            this.gridColumn_Cidade_Comercial.Name = "gridColumn_Cidade_Comercial";
            this.gridColumn_Cidade_Comercial.Width = 120;
            // 
            // gridColumn_Pais_Comercial
            // 
            this.gridColumn_Pais_Comercial.Caption = "País Comercial";
            this.gridColumn_Pais_Comercial.FieldName = "GridCol_Pais_Comercial";
            this.gridColumn_Pais_Comercial.Name = "gridColumn_Pais_Comercial";
            this.gridColumn_Pais_Comercial.Width = 90;
            // 
            // gridColumn_Endereco_Entrega
            // 
            this.gridColumn_Endereco_Entrega.Caption = "Endereço Entrega";
            this.gridColumn_Endereco_Entrega.FieldName = "GridCol_Endereco_Entrega";
            this.gridColumn_Endereco_Entrega.Name = "gridColumn_Endereco_Entrega";
            this.gridColumn_Endereco_Entrega.Width = 180;
            // 
            // gridColumn_Numero_Entrega
            // 
            this.gridColumn_Numero_Entrega.Caption = "Número Entrega";
            this.gridColumn_Numero_Entrega.FieldName = "GridCol_Numero_Entrega";
            this.gridColumn_Numero_Entrega.Name = "gridColumn_Numero_Entrega";
            this.gridColumn_Numero_Entrega.Width = 80;
            // 
            // gridColumn_CEP_Entrega
            // 
            this.gridColumn_CEP_Entrega.Caption = "CEP Entrega";
            this.gridColumn_CEP_Entrega.FieldName = "GridCol_CEP_Entrega";
            this.gridColumn_CEP_Entrega.Name = "gridColumn_CEP_Entrega";
            this.gridColumn_CEP_Entrega.Width = 80;
            // 
            // gridColumn_Bairro_Entrega
            // 
            this.gridColumn_Bairro_Entrega.Caption = "Bairro Entrega";
            this.gridColumn_Bairro_Entrega.FieldName = "GridCol_Bairro_Entrega";
            this.gridColumn_Bairro_Entrega.Name = "gridColumn_Bairro_Entrega";
            this.gridColumn_Bairro_Entrega.Width = 120;
            // 
            // gridColumn_Cidade_Entrega
            // 
            this.gridColumn_Cidade_Entrega.Caption = "Cidade Entrega";
            this.gridColumn_Cidade_Entrega.FieldName = "GridCol_Cidade_Entrega";
            this.gridColumn_Cidade_Entrega.Name = "gridColumn_Cidade_Entrega";
            this.gridColumn_Cidade_Entrega.Width = 120;
            // 
            // gridColumn_Pais_Entrega
            // 
            this.gridColumn_Pais_Entrega.Caption = "País Entrega";
            this.gridColumn_Pais_Entrega.FieldName = "GridCol_Pais_Entrega";
            this.gridColumn_Pais_Entrega.Name = "gridColumn_Pais_Entrega";
            this.gridColumn_Pais_Entrega.Width = 90;
            // 
            // gridColumn_Cliente_Fantasia
            // 
            this.gridColumn_Cliente_Fantasia.Caption = "Cliente - Fantasia";
            this.gridColumn_Cliente_Fantasia.FieldName = "GridCol_Cliente_Fantasia";
            this.gridColumn_Cliente_Fantasia.Name = "gridColumn_Cliente_Fantasia";
            this.gridColumn_Cliente_Fantasia.Visible = true;
            this.gridColumn_Cliente_Fantasia.VisibleIndex = 3;
            this.gridColumn_Cliente_Fantasia.Width = 200;
            // 
            // gridColumn_Total_Pedido
            // 
            this.gridColumn_Total_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Pedido.Caption = "Total Pedido";
            this.gridColumn_Total_Pedido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Pedido.FieldName = "GridCol_Total_Pedido";
            this.gridColumn_Total_Pedido.Name = "gridColumn_Total_Pedido";
            this.gridColumn_Total_Pedido.Width = 105;
            // 
            // gridColumn_Vendedor_01
            // 
            this.gridColumn_Vendedor_01.Caption = "Vendedor 1";
            this.gridColumn_Vendedor_01.FieldName = "GridCol_Vendedor_01";
            this.gridColumn_Vendedor_01.Name = "gridColumn_Vendedor_01";
            this.gridColumn_Vendedor_01.Width = 150;
            // 
            // gridColumn_Vendedor_02
            // 
            this.gridColumn_Vendedor_02.Caption = "Vendedor 2";
            this.gridColumn_Vendedor_02.FieldName = "GridCol_Vendedor_02";
            this.gridColumn_Vendedor_02.Name = "gridColumn_Vendedor_02";
            this.gridColumn_Vendedor_02.Width = 150;
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.Caption = "Série";
            this.gridColumn_Serie.FieldName = "GridCol_Serie";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.Width = 70;
            // 
            // gridColumn_Cond_Pagamento
            // 
            this.gridColumn_Cond_Pagamento.Caption = "Cond. Pagamento";
            this.gridColumn_Cond_Pagamento.FieldName = "GridCol_Cond_Pagamento";
            this.gridColumn_Cond_Pagamento.Name = "gridColumn_Cond_Pagamento";
            this.gridColumn_Cond_Pagamento.Width = 130;
            // 
            // gridColumn_Transportadora
            // 
            this.gridColumn_Transportadora.Caption = "Transportadora";
            this.gridColumn_Transportadora.FieldName = "GridCol_Transportadora";
            this.gridColumn_Transportadora.Name = "gridColumn_Transportadora";
            this.gridColumn_Transportadora.Width = 150;
            // 
            // gridColumn_Tipo_Frete
            // 
            this.gridColumn_Tipo_Frete.Caption = "Tipo Frete";
            this.gridColumn_Tipo_Frete.FieldName = "GridCol_Tipo_Frete";
            this.gridColumn_Tipo_Frete.Name = "gridColumn_Tipo_Frete";
            this.gridColumn_Tipo_Frete.Width = 110;
            // 
            // gridColumn_Tipo_de_Pedido
            // 
            this.gridColumn_Tipo_de_Pedido.Caption = "Tipo de Pedido";
            this.gridColumn_Tipo_de_Pedido.FieldName = "GridCol_Tipo_de_Pedido";
            this.gridColumn_Tipo_de_Pedido.Name = "gridColumn_Tipo_de_Pedido";
            this.gridColumn_Tipo_de_Pedido.Width = 120;
            // 
            // gridColumn_Ref_Cliente
            // 
            this.gridColumn_Ref_Cliente.Caption = "Ref. do Cliente";
            this.gridColumn_Ref_Cliente.FieldName = "GridCol_Ref_Cliente";
            this.gridColumn_Ref_Cliente.Name = "gridColumn_Ref_Cliente";
            this.gridColumn_Ref_Cliente.Width = 159;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 4;
            this.gridColumn_Codigo.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 5;
            this.gridColumn_Descricao.Width = 250;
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
            this.gridColumn_UN.VisibleIndex = 6;
            this.gridColumn_UN.Width = 50;
            // 
            // gridColumn_Item
            // 
            this.gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.Caption = "Item";
            this.gridColumn_Item.FieldName = "GridCol_Item";
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Width = 50;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:N2}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 7;
            this.gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_Unitario
            // 
            this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "GridCol_Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 8;
            this.gridColumn_Unitario.Width = 100;
            // 
            // gridColumn_SubTotal_Item
            // 
            this.gridColumn_SubTotal_Item.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_SubTotal_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_SubTotal_Item.Caption = "SubTotal Item";
            this.gridColumn_SubTotal_Item.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_SubTotal_Item.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SubTotal_Item.FieldName = "GridCol_SubTotal_Item";
            this.gridColumn_SubTotal_Item.Name = "gridColumn_SubTotal_Item";
            this.gridColumn_SubTotal_Item.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Item", "{0:C2}")});
            this.gridColumn_SubTotal_Item.Visible = true;
            this.gridColumn_SubTotal_Item.VisibleIndex = 9;
            this.gridColumn_SubTotal_Item.Width = 110;
            // 
            // gridColumn_Dt_Entrega
            // 
            this.gridColumn_Dt_Entrega.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dt_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dt_Entrega.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dt_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dt_Entrega.Caption = "Dt Entrega";
            this.gridColumn_Dt_Entrega.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Dt_Entrega.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Dt_Entrega.FieldName = "GridCol_Dt_Entrega";
            this.gridColumn_Dt_Entrega.Name = "gridColumn_Dt_Entrega";
            this.gridColumn_Dt_Entrega.Visible = true;
            this.gridColumn_Dt_Entrega.VisibleIndex = 10;
            this.gridColumn_Dt_Entrega.Width = 90;
            // 
            // gridColumn_Qtde_Liberada
            // 
            this.gridColumn_Qtde_Liberada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Liberada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Liberada.Caption = "Qtde Liberada";
            this.gridColumn_Qtde_Liberada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Liberada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Liberada.FieldName = "GridCol_Qtde_Liberada";
            this.gridColumn_Qtde_Liberada.Name = "gridColumn_Qtde_Liberada";
            this.gridColumn_Qtde_Liberada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Liberada", "{0:N2}")});
            this.gridColumn_Qtde_Liberada.Width = 90;
            // 
            // gridColumn_Qtde_Faturada
            // 
            this.gridColumn_Qtde_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Faturada.Caption = "Qtde Faturada";
            this.gridColumn_Qtde_Faturada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Faturada.FieldName = "GridCol_Qtde_Faturada";
            this.gridColumn_Qtde_Faturada.Name = "gridColumn_Qtde_Faturada";
            this.gridColumn_Qtde_Faturada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Faturada", "{0:N2}")});
            this.gridColumn_Qtde_Faturada.Width = 90;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Cancelada.FieldName = "GridCol_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Cancelada", "{0:N2}")});
            this.gridColumn_Qtde_Cancelada.Width = 90;
            // 
            // gridColumn_Qtde_Pendente
            // 
            this.gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pendente.FieldName = "GridCol_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Pendente", "{0:N2}")});
            this.gridColumn_Qtde_Pendente.Width = 90;
            // 
            // gridColumn_Item_Ref_Cliente
            // 
            this.gridColumn_Item_Ref_Cliente.Caption = "Item Ref. do Cliente";
            this.gridColumn_Item_Ref_Cliente.FieldName = "GridCol_Item_Ref_Cliente";
            this.gridColumn_Item_Ref_Cliente.Name = "gridColumn_Item_Ref_Cliente";
            this.gridColumn_Item_Ref_Cliente.Visible = true;
            this.gridColumn_Item_Ref_Cliente.VisibleIndex = 11;
            this.gridColumn_Item_Ref_Cliente.Width = 150;
            // 
            // gridColumn_Perc_IPI
            // 
            this.gridColumn_Perc_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_IPI.Caption = "%IPI";
            this.gridColumn_Perc_IPI.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_IPI.FieldName = "GridCol_Perc_IPI";
            this.gridColumn_Perc_IPI.Name = "gridColumn_Perc_IPI";
            this.gridColumn_Perc_IPI.Width = 70;
            // 
            // gridColumn_Perc_ICMS
            // 
            this.gridColumn_Perc_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_ICMS.Caption = "%ICMS";
            this.gridColumn_Perc_ICMS.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_ICMS.FieldName = "GridCol_Perc_ICMS";
            this.gridColumn_Perc_ICMS.Name = "gridColumn_Perc_ICMS";
            this.gridColumn_Perc_ICMS.Width = 70;
            // 
            // gridColumn_Perc_Base_ICMS
            // 
            this.gridColumn_Perc_Base_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Base_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Base_ICMS.Caption = "%Base ICMS";
            this.gridColumn_Perc_Base_ICMS.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_Base_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Base_ICMS.FieldName = "GridCol_Perc_Base_ICMS";
            this.gridColumn_Perc_Base_ICMS.Name = "gridColumn_Perc_Base_ICMS";
            this.gridColumn_Perc_Base_ICMS.Width = 80;
            // 
            // gridColumn_Fator_Liquidez
            // 
            this.gridColumn_Fator_Liquidez.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Fator_Liquidez.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Fator_Liquidez.Caption = "Fator Liquidez**";
            this.gridColumn_Fator_Liquidez.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Fator_Liquidez.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Fator_Liquidez.FieldName = "GridCol_Fator_Liquidez";
            this.gridColumn_Fator_Liquidez.Name = "gridColumn_Fator_Liquidez";
            this.gridColumn_Fator_Liquidez.Width = 90;
            // 
            // gridColumn_SubTotal_Pendente
            // 
            this.gridColumn_SubTotal_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_SubTotal_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_SubTotal_Pendente.Caption = "SubTotal Pendente";
            this.gridColumn_SubTotal_Pendente.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_SubTotal_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SubTotal_Pendente.FieldName = "GridCol_SubTotal_Pendente";
            this.gridColumn_SubTotal_Pendente.Name = "gridColumn_SubTotal_Pendente";
            this.gridColumn_SubTotal_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Pendente", "{0:C2}")});
            this.gridColumn_SubTotal_Pendente.Width = 110;
            // 
            // gridColumn_sopo_color
            // 
            this.gridColumn_sopo_color.Caption = "sopo_color";
            this.gridColumn_sopo_color.FieldName = "GridCol_sopo_color";
            this.gridColumn_sopo_color.Name = "gridColumn_sopo_color";
            this.gridColumn_sopo_color.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Pkey_Item
            // 
            this.gridColumn_Pkey_Item.Caption = "Pkey Item";
            this.gridColumn_Pkey_Item.FieldName = "GridCol_Pkey_Item";
            this.gridColumn_Pkey_Item.Name = "gridColumn_Pkey_Item";
            this.gridColumn_Pkey_Item.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Pkey_Pedido
            // 
            this.gridColumn_Pkey_Pedido.Caption = "Pkey";
            this.gridColumn_Pkey_Pedido.FieldName = "GridCol_Pkey_Pedido";
            this.gridColumn_Pkey_Pedido.Name = "gridColumn_Pkey_Pedido";
            this.gridColumn_Pkey_Pedido.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Prod_Pkey
            // 
            this.gridColumn_Prod_Pkey.Caption = "Prod Pkey";
            this.gridColumn_Prod_Pkey.FieldName = "GridCol_Prod_Pkey";
            this.gridColumn_Prod_Pkey.Name = "gridColumn_Prod_Pkey";
            this.gridColumn_Prod_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Localizacao
            // 
            this.gridColumn_Localizacao.Caption = "Localização";
            this.gridColumn_Localizacao.FieldName = "GridCol_Localizacao";
            this.gridColumn_Localizacao.Name = "gridColumn_Localizacao";
            this.gridColumn_Localizacao.Width = 110;
            // 
            // gridColumn_Saldo_Fisico
            // 
            this.gridColumn_Saldo_Fisico.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Fisico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Fisico.Caption = "Saldo Físico";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Fisico.FieldName = "GridCol_Saldo_Fisico";
            this.gridColumn_Saldo_Fisico.Name = "gridColumn_Saldo_Fisico";
            this.gridColumn_Saldo_Fisico.Width = 90;
            // 
            // gridColumn_Saldo_Empenhado
            // 
            this.gridColumn_Saldo_Empenhado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Empenhado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Empenhado.Caption = "Saldo Empenhado";
            this.gridColumn_Saldo_Empenhado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Empenhado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Empenhado.FieldName = "GridCol_Saldo_Empenhado";
            this.gridColumn_Saldo_Empenhado.Name = "gridColumn_Saldo_Empenhado";
            this.gridColumn_Saldo_Empenhado.Width = 100;
            // 
            // gridColumn_Saldo_Disponivel
            // 
            this.gridColumn_Saldo_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Disponivel.Caption = "Saldo Disponível";
            this.gridColumn_Saldo_Disponivel.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Disponivel.FieldName = "GridCol_Saldo_Disponivel";
            this.gridColumn_Saldo_Disponivel.Name = "gridColumn_Saldo_Disponivel";
            this.gridColumn_Saldo_Disponivel.Width = 100;
            // 
            // gridColumn_Canal
            // 
            this.gridColumn_Canal.Caption = "Canal";
            this.gridColumn_Canal.FieldName = "GridCol_Canal";
            this.gridColumn_Canal.Name = "gridColumn_Canal";
            this.gridColumn_Canal.Width = 110;
            // 
            // gridColumn_Preco_Moeda_Estrangeira
            // 
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Moeda_Estrangeira.Caption = "Preço Moeda Estrangeira";
            this.gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Moeda_Estrangeira.FieldName = "GridCol_Preco_Moeda_Estrangeira";
            this.gridColumn_Preco_Moeda_Estrangeira.Name = "gridColumn_Preco_Moeda_Estrangeira";
            this.gridColumn_Preco_Moeda_Estrangeira.Width = 120;
            // 
            // gridColumn_Total_Liberado
            // 
            this.gridColumn_Total_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Liberado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Liberado.Caption = "Total Liberado";
            this.gridColumn_Total_Liberado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Liberado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Liberado.FieldName = "GridCol_Total_Liberado";
            this.gridColumn_Total_Liberado.Name = "gridColumn_Total_Liberado";
            this.gridColumn_Total_Liberado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Liberado", "{0:C2}")});
            this.gridColumn_Total_Liberado.Width = 100;
            // 
            // gridColumn_Custo_Offline_FT
            // 
            this.gridColumn_Custo_Offline_FT.Caption = "Custo Offline FT";
            this.gridColumn_Custo_Offline_FT.FieldName = "GridCol_Custo_Offline_FT";
            this.gridColumn_Custo_Offline_FT.Name = "gridColumn_Custo_Offline_FT";
            this.gridColumn_Custo_Offline_FT.Width = 100;
            // 
            // gridColumn_Unitario_Liquido
            // 
            this.gridColumn_Unitario_Liquido.Caption = "Unitario Liquido";
            this.gridColumn_Unitario_Liquido.FieldName = "GridCol_Unitario_Liquido";
            this.gridColumn_Unitario_Liquido.Name = "gridColumn_Unitario_Liquido";
            this.gridColumn_Unitario_Liquido.Width = 100;
            // 
            // gridColumn_Margem_Liquida_FT
            // 
            this.gridColumn_Margem_Liquida_FT.Caption = "Margem Liquida FT";
            this.gridColumn_Margem_Liquida_FT.FieldName = "GridCol_Margem_Liquida_FT";
            this.gridColumn_Margem_Liquida_FT.Name = "gridColumn_Margem_Liquida_FT";
            this.gridColumn_Margem_Liquida_FT.Width = 110;
            // 
            // gridColumn_Perc_Desconto
            // 
            this.gridColumn_Perc_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Desconto.Caption = "%Desconto";
            this.gridColumn_Perc_Desconto.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Desconto.FieldName = "GridCol_Perc_Desconto";
            this.gridColumn_Perc_Desconto.Name = "gridColumn_Perc_Desconto";
            this.gridColumn_Perc_Desconto.Width = 80;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Custo_Reposicao_Retroativo
            // 
            this.gridColumn_Custo_Reposicao_Retroativo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Reposicao_Retroativo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Reposicao_Retroativo.Caption = "Custo Reposição Retroativo";
            this.gridColumn_Custo_Reposicao_Retroativo.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Custo_Reposicao_Retroativo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Reposicao_Retroativo.FieldName = "GridCol_Custo_Reposicao_Retroativo";
            this.gridColumn_Custo_Reposicao_Retroativo.Name = "gridColumn_Custo_Reposicao_Retroativo";
            this.gridColumn_Custo_Reposicao_Retroativo.Width = 130;
            // 
            // gridColumn_Perc_MarkUp_Retroativo
            // 
            this.gridColumn_Perc_MarkUp_Retroativo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_MarkUp_Retroativo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_MarkUp_Retroativo.Caption = "%MARK-UP Retroativo";
            this.gridColumn_Perc_MarkUp_Retroativo.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Perc_MarkUp_Retroativo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_MarkUp_Retroativo.FieldName = "GridCol_Perc_MarkUp_Retroativo";
            this.gridColumn_Perc_MarkUp_Retroativo.Name = "gridColumn_Perc_MarkUp_Retroativo";
            this.gridColumn_Perc_MarkUp_Retroativo.Width = 120;
            // 
            // gridColumn_Ex_Tipo_T
            // 
            this.gridColumn_Ex_Tipo_T.Caption = "Ex-Tipo T";
            this.gridColumn_Ex_Tipo_T.FieldName = "GridCol_Ex_Tipo_T";
            this.gridColumn_Ex_Tipo_T.Name = "gridColumn_Ex_Tipo_T";
            this.gridColumn_Ex_Tipo_T.Width = 80;
            // 
            // gridColumn_Ex_Flight_Shipp
            // 
            this.gridColumn_Ex_Flight_Shipp.Caption = "Ex-Flight/Shipp";
            this.gridColumn_Ex_Flight_Shipp.FieldName = "GridCol_Ex_Flight_Shipp";
            this.gridColumn_Ex_Flight_Shipp.Name = "gridColumn_Ex_Flight_Shipp";
            this.gridColumn_Ex_Flight_Shipp.Width = 100;
            // 
            // gridColumn_Ex_Departure
            // 
            this.gridColumn_Ex_Departure.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ex_Departure.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ex_Departure.Caption = "Ex-Departure";
            this.gridColumn_Ex_Departure.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Ex_Departure.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ex_Departure.FieldName = "GridCol_Ex_Departure";
            this.gridColumn_Ex_Departure.Name = "gridColumn_Ex_Departure";
            this.gridColumn_Ex_Departure.Width = 95;
            // 
            // gridColumn_Ex_Arrival
            // 
            this.gridColumn_Ex_Arrival.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ex_Arrival.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ex_Arrival.Caption = "Ex-Arrival";
            this.gridColumn_Ex_Arrival.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Ex_Arrival.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ex_Arrival.FieldName = "GridCol_Ex_Arrival";
            this.gridColumn_Ex_Arrival.Name = "gridColumn_Ex_Arrival";
            this.gridColumn_Ex_Arrival.Width = 95;
            // 
            // gridColumn_Ex_AWB_BL
            // 
            this.gridColumn_Ex_AWB_BL.Caption = "Ex-AWB/BL";
            this.gridColumn_Ex_AWB_BL.FieldName = "GridCol_Ex_AWB_BL";
            this.gridColumn_Ex_AWB_BL.Name = "gridColumn_Ex_AWB_BL";
            this.gridColumn_Ex_AWB_BL.Width = 90;
            // 
            // gridColumn_Ex_Origin
            // 
            this.gridColumn_Ex_Origin.Caption = "Ex-Origin";
            this.gridColumn_Ex_Origin.FieldName = "GridCol_Ex_Origin";
            this.gridColumn_Ex_Origin.Name = "gridColumn_Ex_Origin";
            this.gridColumn_Ex_Origin.Width = 90;
            // 
            // gridColumn_Ex_Destination
            // 
            this.gridColumn_Ex_Destination.Caption = "Ex-Destination";
            this.gridColumn_Ex_Destination.FieldName = "GridCol_Ex_Destination";
            this.gridColumn_Ex_Destination.Name = "gridColumn_Ex_Destination";
            this.gridColumn_Ex_Destination.Width = 100;
            // 
            // gridColumn_Ex_Vessel
            // 
            this.gridColumn_Ex_Vessel.Caption = "Ex-Vessel";
            this.gridColumn_Ex_Vessel.FieldName = "GridCol_Ex_Vessel";
            this.gridColumn_Ex_Vessel.Name = "gridColumn_Ex_Vessel";
            this.gridColumn_Ex_Vessel.Width = 90;
            // 
            // gridColumn_Ex_Date_of_Invoice
            // 
            this.gridColumn_Ex_Date_of_Invoice.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ex_Date_of_Invoice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ex_Date_of_Invoice.Caption = "Ex-Date of Invoice";
            this.gridColumn_Ex_Date_of_Invoice.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Ex_Date_of_Invoice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ex_Date_of_Invoice.FieldName = "GridCol_Ex_Date_of_Invoice";
            this.gridColumn_Ex_Date_of_Invoice.Name = "gridColumn_Ex_Date_of_Invoice";
            this.gridColumn_Ex_Date_of_Invoice.Width = 110;
            // 
            // gridColumn_Lista_de_Preco
            // 
            this.gridColumn_Lista_de_Preco.Caption = "Lista de Preço";
            this.gridColumn_Lista_de_Preco.FieldName = "GridCol_Lista_de_Preco";
            this.gridColumn_Lista_de_Preco.Name = "gridColumn_Lista_de_Preco";
            this.gridColumn_Lista_de_Preco.Width = 130;
            // 
            // gridColumn_Familia_N1
            // 
            this.gridColumn_Familia_N1.Caption = "Familia N1";
            this.gridColumn_Familia_N1.FieldName = "GridCol_Familia_N1";
            this.gridColumn_Familia_N1.Name = "gridColumn_Familia_N1";
            this.gridColumn_Familia_N1.Width = 130;
            // 
            // gridColumn_Familia_N2
            // 
            this.gridColumn_Familia_N2.Caption = "Familia N2";
            this.gridColumn_Familia_N2.FieldName = "GridCol_Familia_N2";
            this.gridColumn_Familia_N2.Name = "gridColumn_Familia_N2";
            this.gridColumn_Familia_N2.Width = 130;
            // 
            // gridColumn_Familia_N3
            // 
            this.gridColumn_Familia_N3.Caption = "Familia N3";
            this.gridColumn_Familia_N3.FieldName = "GridCol_Familia_N3";
            this.gridColumn_Familia_N3.Name = "gridColumn_Familia_N3";
            this.gridColumn_Familia_N3.Width = 130;
            // 
            // gridColumn_Linha_Produto
            // 
            this.gridColumn_Linha_Produto.Caption = "Linha Produto";
            this.gridColumn_Linha_Produto.FieldName = "GridCol_Linha_Produto";
            this.gridColumn_Linha_Produto.Name = "gridColumn_Linha_Produto";
            this.gridColumn_Linha_Produto.Width = 130;
            // 
            // gridColumn_Custo_Offline_PV_IT
            // 
            this.gridColumn_Custo_Offline_PV_IT.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Offline_PV_IT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Offline_PV_IT.Caption = "Custo Offline PV IT";
            this.gridColumn_Custo_Offline_PV_IT.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Custo_Offline_PV_IT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Offline_PV_IT.FieldName = "GridCol_Custo_Offline_PV_IT";
            this.gridColumn_Custo_Offline_PV_IT.Name = "gridColumn_Custo_Offline_PV_IT";
            this.gridColumn_Custo_Offline_PV_IT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Offline_PV_IT", "{0:C2}")});
            this.gridColumn_Custo_Offline_PV_IT.Width = 120;
            // 
            // gridColumn_Ramo_Atividade
            // 
            this.gridColumn_Ramo_Atividade.Caption = "Ramo de Atividade";
            this.gridColumn_Ramo_Atividade.FieldName = "GridCol_Ramo_Atividade";
            this.gridColumn_Ramo_Atividade.Name = "gridColumn_Ramo_Atividade";
            this.gridColumn_Ramo_Atividade.Width = 130;
            // 
            // gridColumn_Fabricante
            // 
            this.gridColumn_Fabricante.Caption = "Fabricante";
            this.gridColumn_Fabricante.FieldName = "GridCol_Fabricante";
            this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
            this.gridColumn_Fabricante.Width = 130;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Cancelados);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Faturados);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Liberados);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Producao);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Empenhados);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Todos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 132);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1053, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkButton_Cancelados
            // 
            this.checkButton_Cancelados.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Cancelados.GroupIndex = 0;
            this.checkButton_Cancelados.Location = new System.Drawing.Point(512, 2);
            this.checkButton_Cancelados.Name = "checkButton_Cancelados";
            this.checkButton_Cancelados.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Cancelados.TabIndex = 12;
            this.checkButton_Cancelados.TabStop = false;
            this.checkButton_Cancelados.Text = "Cancelados";
            // 
            // checkButton_Faturados
            // 
            this.checkButton_Faturados.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Faturados.GroupIndex = 0;
            this.checkButton_Faturados.Location = new System.Drawing.Point(410, 2);
            this.checkButton_Faturados.Name = "checkButton_Faturados";
            this.checkButton_Faturados.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Faturados.TabIndex = 11;
            this.checkButton_Faturados.TabStop = false;
            this.checkButton_Faturados.Text = "Faturados";
            // 
            // checkButton_Liberados
            // 
            this.checkButton_Liberados.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Liberados.GroupIndex = 0;
            this.checkButton_Liberados.Location = new System.Drawing.Point(308, 2);
            this.checkButton_Liberados.Name = "checkButton_Liberados";
            this.checkButton_Liberados.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Liberados.TabIndex = 10;
            this.checkButton_Liberados.TabStop = false;
            this.checkButton_Liberados.Text = "Liberados\r\nFaturamento";
            // 
            // checkButton_Producao
            // 
            this.checkButton_Producao.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Producao.GroupIndex = 0;
            this.checkButton_Producao.Location = new System.Drawing.Point(206, 2);
            this.checkButton_Producao.Name = "checkButton_Producao";
            this.checkButton_Producao.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Producao.TabIndex = 9;
            this.checkButton_Producao.TabStop = false;
            this.checkButton_Producao.Text = "Em Produção";
            // 
            // checkButton_Empenhados
            // 
            this.checkButton_Empenhados.Checked = true;
            this.checkButton_Empenhados.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Empenhados.GroupIndex = 0;
            this.checkButton_Empenhados.Location = new System.Drawing.Point(104, 2);
            this.checkButton_Empenhados.Name = "checkButton_Empenhados";
            this.checkButton_Empenhados.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Empenhados.TabIndex = 8;
            this.checkButton_Empenhados.Text = "Empenhados";
            // 
            // checkButton_Todos
            // 
            this.checkButton_Todos.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Todos.GroupIndex = 0;
            this.checkButton_Todos.Location = new System.Drawing.Point(2, 2);
            this.checkButton_Todos.Name = "checkButton_Todos";
            this.checkButton_Todos.Size = new System.Drawing.Size(102, 32);
            this.checkButton_Todos.TabIndex = 7;
            this.checkButton_Todos.TabStop = false;
            this.checkButton_Todos.Text = "Todos";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(684, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Analitico
            // 
            this.gridControl_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Analitico.Location = new System.Drawing.Point(0, 168);
            this.gridControl_Analitico.MainView = this.gridView_Analitico;
            this.gridControl_Analitico.Name = "gridControl_Analitico";
            this.gridControl_Analitico.Size = new System.Drawing.Size(1053, 320);
            this.gridControl_Analitico.TabIndex = 6;
            this.gridControl_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Analitico});
            // 
            // gridView_Analitico
            // 
            this.gridView_Analitico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Analitico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Criticidade,
            this.gridColumn_Pedido,
            this.gridColumn_Emissao,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Cliente_Rzs,
            this.gridColumn_Endereco_Comercial,
            this.gridColumn_Numero_Comercial,
            this.gridColumn_CEP_Comercial,
            this.gridColumn_Bairro_Comercial,
            this.gridColumn_Cidade_Comercial,
            this.gridColumn_Pais_Comercial,
            this.gridColumn_Endereco_Entrega,
            this.gridColumn_Numero_Entrega,
            this.gridColumn_CEP_Entrega,
            this.gridColumn_Bairro_Entrega,
            this.gridColumn_Cidade_Entrega,
            this.gridColumn_Pais_Entrega,
            this.gridColumn_Cliente_Fantasia,
            this.gridColumn_Total_Pedido,
            this.gridColumn_Vendedor_01,
            this.gridColumn_Vendedor_02,
            this.gridColumn_Serie,
            this.gridColumn_Cond_Pagamento,
            this.gridColumn_Transportadora,
            this.gridColumn_Tipo_Frete,
            this.gridColumn_Tipo_de_Pedido,
            this.gridColumn_Ref_Cliente,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Item,
            this.gridColumn_Quantidade,
            this.gridColumn_Unitario,
            this.gridColumn_SubTotal_Item,
            this.gridColumn_Dt_Entrega,
            this.gridColumn_Qtde_Liberada,
            this.gridColumn_Qtde_Faturada,
            this.gridColumn_Qtde_Cancelada,
            this.gridColumn_Qtde_Pendente,
            this.gridColumn_Item_Ref_Cliente,
            this.gridColumn_Perc_IPI,
            this.gridColumn_Perc_ICMS,
            this.gridColumn_Perc_Base_ICMS,
            this.gridColumn_Fator_Liquidez,
            this.gridColumn_SubTotal_Pendente,
            this.gridColumn_sopo_color,
            this.gridColumn_Pkey_Item,
            this.gridColumn_Pkey_Pedido,
            this.gridColumn_Prod_Pkey,
            this.gridColumn_Localizacao,
            this.gridColumn_Saldo_Fisico,
            this.gridColumn_Saldo_Empenhado,
            this.gridColumn_Saldo_Disponivel,
            this.gridColumn_Canal,
            this.gridColumn_Preco_Moeda_Estrangeira,
            this.gridColumn_Total_Liberado,
            this.gridColumn_Custo_Offline_FT,
            this.gridColumn_Unitario_Liquido,
            this.gridColumn_Margem_Liquida_FT,
            this.gridColumn_Perc_Desconto,
            this.gridColumn_Observacoes,
            this.gridColumn_Custo_Reposicao_Retroativo,
            this.gridColumn_Perc_MarkUp_Retroativo,
            this.gridColumn_Ex_Tipo_T,
            this.gridColumn_Ex_Flight_Shipp,
            this.gridColumn_Ex_Departure,
            this.gridColumn_Ex_Arrival,
            this.gridColumn_Ex_AWB_BL,
            this.gridColumn_Ex_Origin,
            this.gridColumn_Ex_Destination,
            this.gridColumn_Ex_Vessel,
            this.gridColumn_Ex_Date_of_Invoice,
            this.gridColumn_Lista_de_Preco,
            this.gridColumn_Familia_N1,
            this.gridColumn_Familia_N2,
            this.gridColumn_Familia_N3,
            this.gridColumn_Linha_Produto,
            this.gridColumn_Custo_Offline_PV_IT,
            this.gridColumn_Ramo_Atividade,
            this.gridColumn_Fabricante});
            gridFormatRule1.Column = this.gridColumn_Criticidade;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Criticidade;
            gridFormatRule1.Name = "Format_Criticidade_Negrito";
            formatConditionRuleExpression1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression1.Appearance.Options.UseFont = true;
            formatConditionRuleExpression1.Expression = "True = True";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Analitico.FormatRules.Add(gridFormatRule1);
            this.gridView_Analitico.GridControl = this.gridControl_Analitico;
            this.gridView_Analitico.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Item", this.gridColumn_SubTotal_Item, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "{0} Itens"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", this.gridColumn_Quantidade, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Liberada", this.gridColumn_Qtde_Liberada, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Faturada", this.gridColumn_Qtde_Faturada, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Pendente", this.gridColumn_Qtde_Pendente, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal_Pendente", this.gridColumn_SubTotal_Pendente, "{0:N2}")});
            this.gridView_Analitico.Name = "gridView_Analitico";
            this.gridView_Analitico.OptionsView.ColumnAutoWidth = false;
            this.gridView_Analitico.OptionsView.ShowFooter = true;
            // 
            // xtraUserControl_Filtro
            // 
            this.xtraUserControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            this.xtraUserControl_Filtro.Size = new System.Drawing.Size(1053, 132);
            this.xtraUserControl_Filtro.TabIndex = 7;
            // 
            // uscFluxo_Vendas_Pedido_Analitico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Analitico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtro);
            this.Name = "uscFluxo_Vendas_Pedido_Analitico";
            this.Size = new System.Drawing.Size(1053, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Analitico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Analitico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.CheckButton checkButton_Cancelados;
        private DevExpress.XtraEditors.CheckButton checkButton_Faturados;
        private DevExpress.XtraEditors.CheckButton checkButton_Liberados;
        private DevExpress.XtraEditors.CheckButton checkButton_Producao;
        private DevExpress.XtraEditors.CheckButton checkButton_Empenhados;
        private DevExpress.XtraEditors.CheckButton checkButton_Todos;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Analitico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Analitico;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criticidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Rzs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Endereco_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CEP_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bairro_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pais_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Endereco_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CEP_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bairro_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pais_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor_01;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor_02;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cond_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Frete;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_de_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ref_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dt_Entrega;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Liberada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Ref_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Base_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fator_Liquidez;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SubTotal_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_sopo_color;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Prod_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Localizacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Fisico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Empenhado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Disponivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Canal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Moeda_Estrangeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Liberado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Offline_FT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Margem_Liquida_FT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Desconto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Reposicao_Retroativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_MarkUp_Retroativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Tipo_T;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Flight_Shipp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Departure;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Arrival;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_AWB_BL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Origin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Destination;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Vessel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ex_Date_of_Invoice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lista_de_Preco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_N3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Offline_PV_IT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ramo_Atividade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
    }
}
