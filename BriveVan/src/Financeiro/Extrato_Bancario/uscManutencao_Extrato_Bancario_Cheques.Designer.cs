namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Cheques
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
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Cheques = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cheques = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CPF_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bom_Para = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custodia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Receber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Receber_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Titulos_Receber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Repassado_A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Pagar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Pagar_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Titulos_Pagar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Lancamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lancamentos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl_Lancamentos = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl_Lancamentos = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Lancamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lancamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Lancamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sentido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Lancamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Estornar_Lancamento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControl_Lancamentos = new DevExpress.XtraEditors.LabelControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Lancamentos)).BeginInit();
            this.panelControl_Lancamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 105);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1015, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(815, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Cheques
            // 
            this.gridControl_Cheques.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Cheques.Location = new System.Drawing.Point(0, 141);
            this.gridControl_Cheques.MainView = this.gridView_Cheques;
            this.gridControl_Cheques.Name = "gridControl_Cheques";
            this.gridControl_Cheques.Size = new System.Drawing.Size(1015, 128);
            this.gridControl_Cheques.TabIndex = 2;
            this.gridControl_Cheques.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cheques});
            // 
            // gridView_Cheques
            // 
            this.gridView_Cheques.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Banco,
            this.gridColumn_Agencia,
            this.gridColumn_Conta,
            this.gridColumn_Numero,
            this.gridColumn_Emitente,
            this.gridColumn_CPF_CNPJ,
            this.gridColumn_Bom_Para,
            this.gridColumn_Valor,
            this.gridColumn_Situacao,
            this.gridColumn_Custodia,
            this.gridColumn_Cliente,
            this.gridColumn_Titulo_Receber,
            this.gridColumn_Titulo_Receber_ID,
            this.gridColumn_Qtde_Titulos_Receber,
            this.gridColumn_Repassado_A,
            this.gridColumn_Titulo_Pagar,
            this.gridColumn_Titulo_Pagar_ID,
            this.gridColumn_Qtde_Titulos_Pagar,
            this.gridColumn_Ultimo_Lancamento,
            this.gridColumn_Lancamentos,
            this.gridColumn_Origem,
            this.gridColumn_Conta_Emissao});
            this.gridView_Cheques.GridControl = this.gridControl_Cheques;
            this.gridView_Cheques.Name = "gridView_Cheques";
            this.gridView_Cheques.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 0;
            this.gridColumn_Banco.Width = 60;
            // 
            // gridColumn_Agencia
            // 
            this.gridColumn_Agencia.Caption = "Agência";
            this.gridColumn_Agencia.FieldName = "GridCol_Agencia";
            this.gridColumn_Agencia.Name = "gridColumn_Agencia";
            this.gridColumn_Agencia.Visible = true;
            this.gridColumn_Agencia.VisibleIndex = 1;
            this.gridColumn_Agencia.Width = 60;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero", "{0} cheque(s)")});
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 3;
            this.gridColumn_Numero.Width = 80;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente / Favorecido";
            this.gridColumn_Emitente.FieldName = "GridCol_Emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 4;
            this.gridColumn_Emitente.Width = 220;
            // 
            // gridColumn_CPF_CNPJ
            // 
            this.gridColumn_CPF_CNPJ.Caption = "CPF/CNPJ";
            this.gridColumn_CPF_CNPJ.FieldName = "GridCol_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.Name = "gridColumn_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.Visible = true;
            this.gridColumn_CPF_CNPJ.VisibleIndex = 5;
            this.gridColumn_CPF_CNPJ.Width = 120;
            // 
            // gridColumn_Bom_Para
            // 
            this.gridColumn_Bom_Para.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bom_Para.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bom_Para.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bom_Para.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bom_Para.Caption = "Bom Para";
            this.gridColumn_Bom_Para.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Bom_Para.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bom_Para.FieldName = "GridCol_Bom_Para";
            this.gridColumn_Bom_Para.Name = "gridColumn_Bom_Para";
            this.gridColumn_Bom_Para.Visible = true;
            this.gridColumn_Bom_Para.VisibleIndex = 6;
            this.gridColumn_Bom_Para.Width = 85;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 7;
            this.gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 8;
            this.gridColumn_Situacao.Width = 90;
            // 
            // gridColumn_Custodia
            // 
            this.gridColumn_Custodia.Caption = "Em Custódia na Conta";
            this.gridColumn_Custodia.FieldName = "GridCol_Custodia";
            this.gridColumn_Custodia.Name = "gridColumn_Custodia";
            this.gridColumn_Custodia.Visible = true;
            this.gridColumn_Custodia.VisibleIndex = 9;
            this.gridColumn_Custodia.Width = 180;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 10;
            this.gridColumn_Cliente.Width = 180;
            // 
            // gridColumn_Titulo_Receber
            // 
            this.gridColumn_Titulo_Receber.Caption = "Título a Receber";
            this.gridColumn_Titulo_Receber.FieldName = "GridCol_Titulo_Receber";
            this.gridColumn_Titulo_Receber.Name = "gridColumn_Titulo_Receber";
            this.gridColumn_Titulo_Receber.Visible = true;
            this.gridColumn_Titulo_Receber.VisibleIndex = 11;
            this.gridColumn_Titulo_Receber.Width = 110;
            // 
            // gridColumn_Titulo_Receber_ID
            // 
            this.gridColumn_Titulo_Receber_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Receber_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Receber_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Receber_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Receber_ID.Caption = "ID Título a Receber";
            this.gridColumn_Titulo_Receber_ID.FieldName = "GridCol_Titulo_Receber_ID";
            this.gridColumn_Titulo_Receber_ID.Name = "gridColumn_Titulo_Receber_ID";
            this.gridColumn_Titulo_Receber_ID.Width = 80;
            // 
            // gridColumn_Qtde_Titulos_Receber
            // 
            this.gridColumn_Qtde_Titulos_Receber.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos_Receber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos_Receber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos_Receber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos_Receber.Caption = "Qtde. Títulos a Receber";
            this.gridColumn_Qtde_Titulos_Receber.FieldName = "GridCol_Qtde_Titulos_Receber";
            this.gridColumn_Qtde_Titulos_Receber.Name = "gridColumn_Qtde_Titulos_Receber";
            this.gridColumn_Qtde_Titulos_Receber.Width = 80;
            // 
            // gridColumn_Repassado_A
            // 
            this.gridColumn_Repassado_A.Caption = "Repassado / Pago a";
            this.gridColumn_Repassado_A.FieldName = "GridCol_Repassado_A";
            this.gridColumn_Repassado_A.Name = "gridColumn_Repassado_A";
            this.gridColumn_Repassado_A.Visible = true;
            this.gridColumn_Repassado_A.VisibleIndex = 12;
            this.gridColumn_Repassado_A.Width = 180;
            // 
            // gridColumn_Titulo_Pagar
            // 
            this.gridColumn_Titulo_Pagar.Caption = "Título a Pagar";
            this.gridColumn_Titulo_Pagar.FieldName = "GridCol_Titulo_Pagar";
            this.gridColumn_Titulo_Pagar.Name = "gridColumn_Titulo_Pagar";
            this.gridColumn_Titulo_Pagar.Visible = true;
            this.gridColumn_Titulo_Pagar.VisibleIndex = 13;
            this.gridColumn_Titulo_Pagar.Width = 110;
            // 
            // gridColumn_Titulo_Pagar_ID
            // 
            this.gridColumn_Titulo_Pagar_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Pagar_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Pagar_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Pagar_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Pagar_ID.Caption = "ID Título a Pagar";
            this.gridColumn_Titulo_Pagar_ID.FieldName = "GridCol_Titulo_Pagar_ID";
            this.gridColumn_Titulo_Pagar_ID.Name = "gridColumn_Titulo_Pagar_ID";
            this.gridColumn_Titulo_Pagar_ID.Width = 80;
            // 
            // gridColumn_Qtde_Titulos_Pagar
            // 
            this.gridColumn_Qtde_Titulos_Pagar.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos_Pagar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos_Pagar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos_Pagar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos_Pagar.Caption = "Qtde. Títulos a Pagar";
            this.gridColumn_Qtde_Titulos_Pagar.FieldName = "GridCol_Qtde_Titulos_Pagar";
            this.gridColumn_Qtde_Titulos_Pagar.Name = "gridColumn_Qtde_Titulos_Pagar";
            this.gridColumn_Qtde_Titulos_Pagar.Width = 80;
            // 
            // gridColumn_Ultimo_Lancamento
            // 
            this.gridColumn_Ultimo_Lancamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Lancamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Lancamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Lancamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Lancamento.Caption = "Último Lançamento";
            this.gridColumn_Ultimo_Lancamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Lancamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Lancamento.FieldName = "GridCol_Ultimo_Lancamento";
            this.gridColumn_Ultimo_Lancamento.Name = "gridColumn_Ultimo_Lancamento";
            this.gridColumn_Ultimo_Lancamento.Visible = true;
            this.gridColumn_Ultimo_Lancamento.VisibleIndex = 14;
            this.gridColumn_Ultimo_Lancamento.Width = 85;
            // 
            // gridColumn_Lancamentos
            // 
            this.gridColumn_Lancamentos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lancamentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Lancamentos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lancamentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Lancamentos.Caption = "Lançamentos";
            this.gridColumn_Lancamentos.FieldName = "GridCol_Lancamentos";
            this.gridColumn_Lancamentos.Name = "gridColumn_Lancamentos";
            this.gridColumn_Lancamentos.Visible = true;
            this.gridColumn_Lancamentos.VisibleIndex = 15;
            this.gridColumn_Lancamentos.Width = 80;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "GridCol_Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 16;
            this.gridColumn_Origem.Width = 70;
            // 
            // gridColumn_Conta_Emissao
            // 
            this.gridColumn_Conta_Emissao.Caption = "Conta do Cheque Próprio";
            this.gridColumn_Conta_Emissao.FieldName = "GridCol_Conta_Emissao";
            this.gridColumn_Conta_Emissao.Name = "gridColumn_Conta_Emissao";
            this.gridColumn_Conta_Emissao.Visible = true;
            this.gridColumn_Conta_Emissao.VisibleIndex = 17;
            this.gridColumn_Conta_Emissao.Width = 180;
            // 
            // splitterControl_Lancamentos
            // 
            this.splitterControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl_Lancamentos.Location = new System.Drawing.Point(0, 269);
            this.splitterControl_Lancamentos.Name = "splitterControl_Lancamentos";
            this.splitterControl_Lancamentos.Size = new System.Drawing.Size(1015, 10);
            this.splitterControl_Lancamentos.TabIndex = 4;
            this.splitterControl_Lancamentos.TabStop = false;
            // 
            // panelControl_Lancamentos
            // 
            this.panelControl_Lancamentos.Controls.Add(this.gridControl_Lancamentos);
            this.panelControl_Lancamentos.Controls.Add(this.ribbonControl_Lancamentos);
            this.panelControl_Lancamentos.Controls.Add(this.labelControl_Lancamentos);
            this.panelControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Lancamentos.Location = new System.Drawing.Point(0, 279);
            this.panelControl_Lancamentos.Name = "panelControl_Lancamentos";
            this.panelControl_Lancamentos.Size = new System.Drawing.Size(1015, 238);
            this.panelControl_Lancamentos.TabIndex = 3;
            // 
            // gridControl_Lancamentos
            // 
            this.gridControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Lancamentos.Location = new System.Drawing.Point(2, 81);
            this.gridControl_Lancamentos.MainView = this.gridView_Lancamentos;
            this.gridControl_Lancamentos.Name = "gridControl_Lancamentos";
            this.gridControl_Lancamentos.Size = new System.Drawing.Size(1011, 155);
            this.gridControl_Lancamentos.TabIndex = 1;
            this.gridControl_Lancamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lancamentos});
            // 
            // gridView_Lancamentos
            // 
            this.gridView_Lancamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Conta_Lancamento,
            this.gridColumn_Sentido,
            this.gridColumn_Valor_Lancamento,
            this.gridColumn_Documento,
            this.gridColumn_Historico,
            this.gridColumn_Compensado,
            this.gridColumn_Estorno});
            this.gridView_Lancamentos.GridControl = this.gridControl_Lancamentos;
            this.gridView_Lancamentos.Name = "gridView_Lancamentos";
            this.gridView_Lancamentos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 85;
            // 
            // gridColumn_Conta_Lancamento
            // 
            this.gridColumn_Conta_Lancamento.Caption = "Conta";
            this.gridColumn_Conta_Lancamento.FieldName = "GridCol_Conta";
            this.gridColumn_Conta_Lancamento.Name = "gridColumn_Conta_Lancamento";
            this.gridColumn_Conta_Lancamento.Visible = true;
            this.gridColumn_Conta_Lancamento.VisibleIndex = 1;
            this.gridColumn_Conta_Lancamento.Width = 220;
            // 
            // gridColumn_Sentido
            // 
            this.gridColumn_Sentido.Caption = "Entrada/Saída";
            this.gridColumn_Sentido.FieldName = "GridCol_Sentido";
            this.gridColumn_Sentido.Name = "gridColumn_Sentido";
            this.gridColumn_Sentido.Visible = true;
            this.gridColumn_Sentido.VisibleIndex = 2;
            this.gridColumn_Sentido.Width = 80;
            // 
            // gridColumn_Valor_Lancamento
            // 
            this.gridColumn_Valor_Lancamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Lancamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Lancamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Lancamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Lancamento.Caption = "Valor do Lançamento";
            this.gridColumn_Valor_Lancamento.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Lancamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Lancamento.FieldName = "GridCol_Valor_Lancamento";
            this.gridColumn_Valor_Lancamento.Name = "gridColumn_Valor_Lancamento";
            this.gridColumn_Valor_Lancamento.Visible = true;
            this.gridColumn_Valor_Lancamento.VisibleIndex = 3;
            this.gridColumn_Valor_Lancamento.Width = 110;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 4;
            this.gridColumn_Documento.Width = 110;
            // 
            // gridColumn_Historico
            // 
            this.gridColumn_Historico.Caption = "Histórico";
            this.gridColumn_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 5;
            this.gridColumn_Historico.Width = 320;
            // 
            // gridColumn_Compensado
            // 
            this.gridColumn_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compensado.Caption = "Compensado";
            this.gridColumn_Compensado.FieldName = "GridCol_Compensado";
            this.gridColumn_Compensado.Name = "gridColumn_Compensado";
            this.gridColumn_Compensado.Visible = true;
            this.gridColumn_Compensado.VisibleIndex = 6;
            this.gridColumn_Compensado.Width = 80;
            // 
            // gridColumn_Estorno
            // 
            this.gridColumn_Estorno.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Estorno.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Estorno.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Estorno.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Estorno.Caption = "Estorno";
            this.gridColumn_Estorno.FieldName = "GridCol_Estorno";
            this.gridColumn_Estorno.Name = "gridColumn_Estorno";
            this.gridColumn_Estorno.Visible = true;
            this.gridColumn_Estorno.VisibleIndex = 7;
            this.gridColumn_Estorno.Width = 70;
            // 
            // ribbonControl_Lancamentos
            // 
            this.ribbonControl_Lancamentos.AllowMinimizeRibbon = false;
            this.ribbonControl_Lancamentos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Lancamentos.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Lancamentos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Lancamentos.ExpandCollapseItem,
            this.barButtonItem_Estornar_Lancamento});
            this.ribbonControl_Lancamentos.Location = new System.Drawing.Point(2, 24);
            this.ribbonControl_Lancamentos.MaxItemId = 2;
            this.ribbonControl_Lancamentos.Name = "ribbonControl_Lancamentos";
            this.ribbonControl_Lancamentos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Lancamentos});
            this.ribbonControl_Lancamentos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Lancamentos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Lancamentos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Lancamentos.ShowQatLocationSelector = false;
            this.ribbonControl_Lancamentos.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Lancamentos.Size = new System.Drawing.Size(1011, 57);
            this.ribbonControl_Lancamentos.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Lancamentos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Estornar_Lancamento
            // 
            this.barButtonItem_Estornar_Lancamento.Caption = "Estornar Lançamento";
            this.barButtonItem_Estornar_Lancamento.Id = 1;
            this.barButtonItem_Estornar_Lancamento.Name = "barButtonItem_Estornar_Lancamento";
            // 
            // ribbonPage_Lancamentos
            // 
            this.ribbonPage_Lancamentos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lancamentos});
            this.ribbonPage_Lancamentos.Name = "ribbonPage_Lancamentos";
            this.ribbonPage_Lancamentos.Text = "Lançamentos";
            // 
            // ribbonPageGroup_Lancamentos
            // 
            this.ribbonPageGroup_Lancamentos.ItemLinks.Add(this.barButtonItem_Estornar_Lancamento);
            this.ribbonPageGroup_Lancamentos.Name = "ribbonPageGroup_Lancamentos";
            this.ribbonPageGroup_Lancamentos.Text = "Lançamentos";
            // 
            // labelControl_Lancamentos
            // 
            this.labelControl_Lancamentos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Lancamentos.Appearance.Options.UseFont = true;
            this.labelControl_Lancamentos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Lancamentos.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Lancamentos.Name = "labelControl_Lancamentos";
            this.labelControl_Lancamentos.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.labelControl_Lancamentos.Size = new System.Drawing.Size(1011, 22);
            this.labelControl_Lancamentos.TabIndex = 0;
            this.labelControl_Lancamentos.Text = "Lançamentos do cheque";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("business_bank", "image://svgimages/icon builder/business_bank.svg");
            // 
            // uscManutencao_Extrato_Bancario_Cheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Cheques);
            this.Controls.Add(this.splitterControl_Lancamentos);
            this.Controls.Add(this.panelControl_Lancamentos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Cheques";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Lancamentos)).EndInit();
            this.panelControl_Lancamentos.ResumeLayout(false);
            this.panelControl_Lancamentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Cheques;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cheques;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CPF_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bom_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custodia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Receber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Receber_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Titulos_Receber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Repassado_A;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Pagar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Pagar_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Titulos_Pagar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Lancamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lancamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Emissao;
        private DevExpress.XtraEditors.SplitterControl splitterControl_Lancamentos;
        private DevExpress.XtraEditors.PanelControl panelControl_Lancamentos;
        private DevExpress.XtraEditors.LabelControl labelControl_Lancamentos;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Lancamentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estornar_Lancamento;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Lancamentos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lancamentos;
        private DevExpress.XtraGrid.GridControl gridControl_Lancamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lancamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Lancamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sentido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Lancamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estorno;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
