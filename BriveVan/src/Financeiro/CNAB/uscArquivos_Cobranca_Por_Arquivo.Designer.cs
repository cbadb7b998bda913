using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace BriveVan.Financeiro.CNAB
{
    partial class uscArquivos_Cobranca_Por_Arquivo
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;

        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Arquivos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arquivos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Multa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Funcionario;

        private DevExpress.XtraEditors.SplitterControl splitterControl_Titulos;
        private DevExpress.XtraEditors.PanelControl panelControl_Titulos;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulos;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Retorno_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Ocorrencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Data_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Multa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Codigo_Banco;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Codigo gerado pelo Designer do Windows Forms

        private void InitializeComponent()
        {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Titulos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Funcionario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl_Titulos = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl_Titulos = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulo_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Retorno_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Codigo_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Titulos = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Titulos)).BeginInit();
            this.panelControl_Titulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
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
            // gridControl_Arquivos
            // 
            this.gridControl_Arquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Arquivos.Location = new System.Drawing.Point(0, 141);
            this.gridControl_Arquivos.MainView = this.gridView_Arquivos;
            this.gridControl_Arquivos.Name = "gridControl_Arquivos";
            this.gridControl_Arquivos.Size = new System.Drawing.Size(1015, 128);
            this.gridControl_Arquivos.TabIndex = 2;
            this.gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Arquivos});
            // 
            // gridView_Arquivos
            // 
            this.gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Tipo,
            this.gridColumn_Conta,
            this.gridColumn_Sequencial,
            this.gridColumn_Qtde_Titulos,
            this.gridColumn_Valor,
            this.gridColumn_Valor_Pago,
            this.gridColumn_Juros,
            this.gridColumn_Multa,
            this.gridColumn_Funcionario});
            this.gridView_Arquivos.GridControl = this.gridControl_Arquivos;
            this.gridView_Arquivos.Name = "gridView_Arquivos";
            this.gridView_Arquivos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data do Arquivo";
            this.gridColumn_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy HH:mm}";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Data", "{0} arquivo(s)")});
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 115;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 1;
            this.gridColumn_Tipo.Width = 70;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 240;
            // 
            // gridColumn_Sequencial
            // 
            this.gridColumn_Sequencial.Caption = "Sequencial";
            this.gridColumn_Sequencial.FieldName = "GridCol_Sequencial";
            this.gridColumn_Sequencial.Name = "gridColumn_Sequencial";
            this.gridColumn_Sequencial.Visible = true;
            this.gridColumn_Sequencial.VisibleIndex = 3;
            this.gridColumn_Sequencial.Width = 75;
            // 
            // gridColumn_Qtde_Titulos
            // 
            this.gridColumn_Qtde_Titulos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Titulos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Titulos.Caption = "Títulos";
            this.gridColumn_Qtde_Titulos.FieldName = "GridCol_Qtde_Titulos";
            this.gridColumn_Qtde_Titulos.Name = "gridColumn_Qtde_Titulos";
            this.gridColumn_Qtde_Titulos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Titulos", "{0:N0}")});
            this.gridColumn_Qtde_Titulos.Visible = true;
            this.gridColumn_Qtde_Titulos.VisibleIndex = 4;
            this.gridColumn_Qtde_Titulos.Width = 60;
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
            this.gridColumn_Valor.VisibleIndex = 5;
            this.gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Valor_Pago
            // 
            this.gridColumn_Valor_Pago.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pago.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pago.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pago.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pago.Caption = "Valor Pago";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Pago.FieldName = "GridCol_Valor_Pago";
            this.gridColumn_Valor_Pago.Name = "gridColumn_Valor_Pago";
            this.gridColumn_Valor_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Pago", "{0:N2}")});
            this.gridColumn_Valor_Pago.Visible = true;
            this.gridColumn_Valor_Pago.VisibleIndex = 6;
            this.gridColumn_Valor_Pago.Width = 100;
            // 
            // gridColumn_Juros
            // 
            this.gridColumn_Juros.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Juros.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Juros.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Juros.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Juros.Caption = "Juros";
            this.gridColumn_Juros.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Juros.FieldName = "GridCol_Juros";
            this.gridColumn_Juros.Name = "gridColumn_Juros";
            this.gridColumn_Juros.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Juros", "{0:N2}")});
            this.gridColumn_Juros.Visible = true;
            this.gridColumn_Juros.VisibleIndex = 7;
            this.gridColumn_Juros.Width = 80;
            // 
            // gridColumn_Multa
            // 
            this.gridColumn_Multa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Multa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Multa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Multa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Multa.Caption = "Multa";
            this.gridColumn_Multa.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Multa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Multa.FieldName = "GridCol_Multa";
            this.gridColumn_Multa.Name = "gridColumn_Multa";
            this.gridColumn_Multa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Multa", "{0:N2}")});
            this.gridColumn_Multa.Visible = true;
            this.gridColumn_Multa.VisibleIndex = 8;
            this.gridColumn_Multa.Width = 80;
            // 
            // gridColumn_Funcionario
            // 
            this.gridColumn_Funcionario.Caption = "Funcionário";
            this.gridColumn_Funcionario.FieldName = "GridCol_Funcionario";
            this.gridColumn_Funcionario.Name = "gridColumn_Funcionario";
            this.gridColumn_Funcionario.Visible = true;
            this.gridColumn_Funcionario.VisibleIndex = 9;
            this.gridColumn_Funcionario.Width = 160;
            // 
            // splitterControl_Titulos
            // 
            this.splitterControl_Titulos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl_Titulos.Location = new System.Drawing.Point(0, 269);
            this.splitterControl_Titulos.Name = "splitterControl_Titulos";
            this.splitterControl_Titulos.Size = new System.Drawing.Size(1015, 10);
            this.splitterControl_Titulos.TabIndex = 4;
            this.splitterControl_Titulos.TabStop = false;
            // 
            // panelControl_Titulos
            // 
            this.panelControl_Titulos.Controls.Add(this.gridControl_Titulos);
            this.panelControl_Titulos.Controls.Add(this.labelControl_Titulos);
            this.panelControl_Titulos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Titulos.Location = new System.Drawing.Point(0, 279);
            this.panelControl_Titulos.Name = "panelControl_Titulos";
            this.panelControl_Titulos.Size = new System.Drawing.Size(1015, 238);
            this.panelControl_Titulos.TabIndex = 3;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(2, 24);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(1011, 212);
            this.gridControl_Titulos.TabIndex = 1;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulo_Documento,
            this.gridColumn_Titulo_Cliente,
            this.gridColumn_Titulo_Vencimento,
            this.gridColumn_Titulo_Valor,
            this.gridColumn_Titulo_Retorno_Banco,
            this.gridColumn_Titulo_Ocorrencia,
            this.gridColumn_Titulo_Data_Pagamento,
            this.gridColumn_Titulo_Valor_Pago,
            this.gridColumn_Titulo_Juros,
            this.gridColumn_Titulo_Multa,
            this.gridColumn_Titulo_Codigo_Banco});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Titulo_Documento
            // 
            this.gridColumn_Titulo_Documento.Caption = "Documento";
            this.gridColumn_Titulo_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Titulo_Documento.Name = "gridColumn_Titulo_Documento";
            this.gridColumn_Titulo_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Documento", "{0} título(s)")});
            this.gridColumn_Titulo_Documento.Visible = true;
            this.gridColumn_Titulo_Documento.VisibleIndex = 0;
            this.gridColumn_Titulo_Documento.Width = 90;
            // 
            // gridColumn_Titulo_Cliente
            // 
            this.gridColumn_Titulo_Cliente.Caption = "Cliente";
            this.gridColumn_Titulo_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Titulo_Cliente.Name = "gridColumn_Titulo_Cliente";
            this.gridColumn_Titulo_Cliente.Visible = true;
            this.gridColumn_Titulo_Cliente.VisibleIndex = 1;
            this.gridColumn_Titulo_Cliente.Width = 240;
            // 
            // gridColumn_Titulo_Vencimento
            // 
            this.gridColumn_Titulo_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulo_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulo_Vencimento.Caption = "Vencimento";
            this.gridColumn_Titulo_Vencimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Titulo_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulo_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Titulo_Vencimento.Name = "gridColumn_Titulo_Vencimento";
            this.gridColumn_Titulo_Vencimento.Visible = true;
            this.gridColumn_Titulo_Vencimento.VisibleIndex = 2;
            this.gridColumn_Titulo_Vencimento.Width = 85;
            // 
            // gridColumn_Titulo_Valor
            // 
            this.gridColumn_Titulo_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Valor.Caption = "Valor";
            this.gridColumn_Titulo_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulo_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulo_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Titulo_Valor.Name = "gridColumn_Titulo_Valor";
            this.gridColumn_Titulo_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Titulo_Valor.Visible = true;
            this.gridColumn_Titulo_Valor.VisibleIndex = 3;
            this.gridColumn_Titulo_Valor.Width = 100;
            // 
            // gridColumn_Titulo_Retorno_Banco
            // 
            this.gridColumn_Titulo_Retorno_Banco.Caption = "Retorno do Banco";
            this.gridColumn_Titulo_Retorno_Banco.FieldName = "GridCol_Retorno_Banco";
            this.gridColumn_Titulo_Retorno_Banco.Name = "gridColumn_Titulo_Retorno_Banco";
            this.gridColumn_Titulo_Retorno_Banco.Visible = true;
            this.gridColumn_Titulo_Retorno_Banco.VisibleIndex = 4;
            this.gridColumn_Titulo_Retorno_Banco.Width = 220;
            // 
            // gridColumn_Titulo_Ocorrencia
            // 
            this.gridColumn_Titulo_Ocorrencia.Caption = "Ocorrência";
            this.gridColumn_Titulo_Ocorrencia.FieldName = "GridCol_Ocorrencia";
            this.gridColumn_Titulo_Ocorrencia.Name = "gridColumn_Titulo_Ocorrencia";
            this.gridColumn_Titulo_Ocorrencia.Visible = true;
            this.gridColumn_Titulo_Ocorrencia.VisibleIndex = 5;
            this.gridColumn_Titulo_Ocorrencia.Width = 200;
            // 
            // gridColumn_Titulo_Data_Pagamento
            // 
            this.gridColumn_Titulo_Data_Pagamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Data_Pagamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulo_Data_Pagamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Data_Pagamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulo_Data_Pagamento.Caption = "Data Pagto.";
            this.gridColumn_Titulo_Data_Pagamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Titulo_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulo_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
            this.gridColumn_Titulo_Data_Pagamento.Name = "gridColumn_Titulo_Data_Pagamento";
            this.gridColumn_Titulo_Data_Pagamento.Visible = true;
            this.gridColumn_Titulo_Data_Pagamento.VisibleIndex = 6;
            this.gridColumn_Titulo_Data_Pagamento.Width = 85;
            // 
            // gridColumn_Titulo_Valor_Pago
            // 
            this.gridColumn_Titulo_Valor_Pago.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Valor_Pago.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Valor_Pago.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Valor_Pago.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Valor_Pago.Caption = "Valor Pago";
            this.gridColumn_Titulo_Valor_Pago.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulo_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulo_Valor_Pago.FieldName = "GridCol_Valor_Pago";
            this.gridColumn_Titulo_Valor_Pago.Name = "gridColumn_Titulo_Valor_Pago";
            this.gridColumn_Titulo_Valor_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Pago", "{0:N2}")});
            this.gridColumn_Titulo_Valor_Pago.Visible = true;
            this.gridColumn_Titulo_Valor_Pago.VisibleIndex = 7;
            this.gridColumn_Titulo_Valor_Pago.Width = 100;
            // 
            // gridColumn_Titulo_Juros
            // 
            this.gridColumn_Titulo_Juros.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Juros.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Juros.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Juros.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Juros.Caption = "Juros";
            this.gridColumn_Titulo_Juros.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulo_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulo_Juros.FieldName = "GridCol_Juros";
            this.gridColumn_Titulo_Juros.Name = "gridColumn_Titulo_Juros";
            this.gridColumn_Titulo_Juros.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Juros", "{0:N2}")});
            this.gridColumn_Titulo_Juros.Visible = true;
            this.gridColumn_Titulo_Juros.VisibleIndex = 8;
            this.gridColumn_Titulo_Juros.Width = 80;
            // 
            // gridColumn_Titulo_Multa
            // 
            this.gridColumn_Titulo_Multa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Multa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Multa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulo_Multa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulo_Multa.Caption = "Multa";
            this.gridColumn_Titulo_Multa.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulo_Multa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulo_Multa.FieldName = "GridCol_Multa";
            this.gridColumn_Titulo_Multa.Name = "gridColumn_Titulo_Multa";
            this.gridColumn_Titulo_Multa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Multa", "{0:N2}")});
            this.gridColumn_Titulo_Multa.Visible = true;
            this.gridColumn_Titulo_Multa.VisibleIndex = 9;
            this.gridColumn_Titulo_Multa.Width = 80;
            // 
            // gridColumn_Titulo_Codigo_Banco
            // 
            this.gridColumn_Titulo_Codigo_Banco.Caption = "Cód. no Banco";
            this.gridColumn_Titulo_Codigo_Banco.FieldName = "GridCol_Codigo_Banco";
            this.gridColumn_Titulo_Codigo_Banco.Name = "gridColumn_Titulo_Codigo_Banco";
            this.gridColumn_Titulo_Codigo_Banco.Visible = true;
            this.gridColumn_Titulo_Codigo_Banco.VisibleIndex = 10;
            this.gridColumn_Titulo_Codigo_Banco.Width = 110;
            // 
            // labelControl_Titulos
            // 
            this.labelControl_Titulos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Titulos.Appearance.Options.UseFont = true;
            this.labelControl_Titulos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Titulos.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Titulos.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Titulos.Name = "labelControl_Titulos";
            this.labelControl_Titulos.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.labelControl_Titulos.Size = new System.Drawing.Size(1011, 22);
            this.labelControl_Titulos.TabIndex = 0;
            this.labelControl_Titulos.Text = "Títulos do arquivo";
            // 
            // uscArquivos_Cobranca_Por_Arquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Arquivos);
            this.Controls.Add(this.splitterControl_Titulos);
            this.Controls.Add(this.panelControl_Titulos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscArquivos_Cobranca_Por_Arquivo";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Titulos)).EndInit();
            this.panelControl_Titulos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
