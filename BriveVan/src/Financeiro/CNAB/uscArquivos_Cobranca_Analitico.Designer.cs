namespace BriveVan.Financeiro.CNAB
{
    partial class uscArquivos_Cobranca_Analitico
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
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Retorno_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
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
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 141);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(1015, 376);
            this.gridControl_Titulos.TabIndex = 2;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Tipo,
            this.gridColumn_Conta,
            this.gridColumn_Sequencial,
            this.gridColumn_Documento,
            this.gridColumn_Cliente,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Retorno_Banco,
            this.gridColumn_Ocorrencia,
            this.gridColumn_Data_Pagamento,
            this.gridColumn_Valor_Pago,
            this.gridColumn_Juros,
            this.gridColumn_Multa,
            this.gridColumn_Codigo_Banco});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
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
            this.gridColumn_Conta.Width = 220;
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
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Documento", "{0} título(s)")});
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 4;
            this.gridColumn_Documento.Width = 90;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 5;
            this.gridColumn_Cliente.Width = 240;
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
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 6;
            this.gridColumn_Vencimento.Width = 85;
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
            // gridColumn_Retorno_Banco
            // 
            this.gridColumn_Retorno_Banco.Caption = "Retorno do Banco";
            this.gridColumn_Retorno_Banco.FieldName = "GridCol_Retorno_Banco";
            this.gridColumn_Retorno_Banco.Name = "gridColumn_Retorno_Banco";
            this.gridColumn_Retorno_Banco.Visible = true;
            this.gridColumn_Retorno_Banco.VisibleIndex = 8;
            this.gridColumn_Retorno_Banco.Width = 220;
            // 
            // gridColumn_Ocorrencia
            // 
            this.gridColumn_Ocorrencia.Caption = "Ocorrência";
            this.gridColumn_Ocorrencia.FieldName = "GridCol_Ocorrencia";
            this.gridColumn_Ocorrencia.Name = "gridColumn_Ocorrencia";
            this.gridColumn_Ocorrencia.Visible = true;
            this.gridColumn_Ocorrencia.VisibleIndex = 9;
            this.gridColumn_Ocorrencia.Width = 200;
            // 
            // gridColumn_Data_Pagamento
            // 
            this.gridColumn_Data_Pagamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagamento.Caption = "Data Pagto.";
            this.gridColumn_Data_Pagamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
            this.gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
            this.gridColumn_Data_Pagamento.Visible = true;
            this.gridColumn_Data_Pagamento.VisibleIndex = 10;
            this.gridColumn_Data_Pagamento.Width = 85;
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
            this.gridColumn_Valor_Pago.VisibleIndex = 11;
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
            this.gridColumn_Juros.VisibleIndex = 12;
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
            this.gridColumn_Multa.VisibleIndex = 13;
            this.gridColumn_Multa.Width = 80;
            // 
            // gridColumn_Codigo_Banco
            // 
            this.gridColumn_Codigo_Banco.Caption = "Cód. no Banco";
            this.gridColumn_Codigo_Banco.FieldName = "GridCol_Codigo_Banco";
            this.gridColumn_Codigo_Banco.Name = "gridColumn_Codigo_Banco";
            this.gridColumn_Codigo_Banco.Visible = true;
            this.gridColumn_Codigo_Banco.VisibleIndex = 14;
            this.gridColumn_Codigo_Banco.Width = 110;
            // 
            // uscArquivos_Cobranca_Analitico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Titulos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscArquivos_Cobranca_Analitico";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Retorno_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Multa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Banco;
    }
}
