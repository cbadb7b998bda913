namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Saldos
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
            this.gridControl_Saldos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Saldos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titular = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Nao_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Previsto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bloqueado_Ate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Compensado_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Nao_Compensado_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Previsto_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).BeginInit();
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
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(827, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(186, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Saldos
            // 
            this.gridControl_Saldos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Saldos.Location = new System.Drawing.Point(0, 141);
            this.gridControl_Saldos.MainView = this.gridView_Saldos;
            this.gridControl_Saldos.Name = "gridControl_Saldos";
            this.gridControl_Saldos.Size = new System.Drawing.Size(1015, 376);
            this.gridControl_Saldos.TabIndex = 2;
            this.gridControl_Saldos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Saldos});
            // 
            // gridView_Saldos
            // 
            this.gridView_Saldos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo,
            this.gridColumn_Banco,
            this.gridColumn_Agencia,
            this.gridColumn_Conta,
            this.gridColumn_Titular,
            this.gridColumn_Saldo_Compensado,
            this.gridColumn_Saldo_Nao_Compensado,
            this.gridColumn_Saldo_Previsto,
            this.gridColumn_Ultimo_Movimento,
            this.gridColumn_Bloqueado_Ate,
            this.gridColumn_Saldo_Compensado_Correntes,
            this.gridColumn_Saldo_Nao_Compensado_Correntes,
            this.gridColumn_Saldo_Previsto_Correntes});
            this.gridView_Saldos.GridControl = this.gridControl_Saldos;
            this.gridView_Saldos.Name = "gridView_Saldos";
            this.gridView_Saldos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 0;
            this.gridColumn_Tipo.Width = 140;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 1;
            this.gridColumn_Banco.Width = 200;
            // 
            // gridColumn_Agencia
            // 
            this.gridColumn_Agencia.Caption = "Agência";
            this.gridColumn_Agencia.FieldName = "GridCol_Agencia";
            this.gridColumn_Agencia.Name = "gridColumn_Agencia";
            this.gridColumn_Agencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Agencia.Visible = true;
            this.gridColumn_Agencia.VisibleIndex = 2;
            this.gridColumn_Agencia.Width = 70;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 3;
            this.gridColumn_Conta.Width = 100;
            // 
            // gridColumn_Titular
            // 
            this.gridColumn_Titular.Caption = "Titular";
            this.gridColumn_Titular.FieldName = "GridCol_Titular";
            this.gridColumn_Titular.Name = "gridColumn_Titular";
            this.gridColumn_Titular.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titular.Visible = true;
            this.gridColumn_Titular.VisibleIndex = 4;
            this.gridColumn_Titular.Width = 200;
            // 
            // gridColumn_Saldo_Compensado
            // 
            this.gridColumn_Saldo_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.Caption = "Saldo Compensado";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Compensado.FieldName = "GridCol_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.Name = "gridColumn_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Compensado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Compensado_Correntes", "Correntes: {0:N2}"),
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Compensado", "Posição: {0:N2}")});
            this.gridColumn_Saldo_Compensado.Visible = true;
            this.gridColumn_Saldo_Compensado.VisibleIndex = 5;
            this.gridColumn_Saldo_Compensado.Width = 150;
            // 
            // gridColumn_Saldo_Nao_Compensado
            // 
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.Caption = "Saldo Não Compensado";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Nao_Compensado.FieldName = "GridCol_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.Name = "gridColumn_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Nao_Compensado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Nao_Compensado_Correntes", "Correntes: {0:N2}"),
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Nao_Compensado", "Posição: {0:N2}")});
            this.gridColumn_Saldo_Nao_Compensado.Visible = true;
            this.gridColumn_Saldo_Nao_Compensado.VisibleIndex = 6;
            this.gridColumn_Saldo_Nao_Compensado.Width = 150;
            // 
            // gridColumn_Saldo_Previsto
            // 
            this.gridColumn_Saldo_Previsto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Previsto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Previsto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Previsto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Previsto.Caption = "Saldo Previsto";
            this.gridColumn_Saldo_Previsto.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Previsto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Previsto.FieldName = "GridCol_Saldo_Previsto";
            this.gridColumn_Saldo_Previsto.Name = "gridColumn_Saldo_Previsto";
            this.gridColumn_Saldo_Previsto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Previsto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Previsto_Correntes", "Correntes: {0:N2}"),
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Previsto", "Posição: {0:N2}")});
            this.gridColumn_Saldo_Previsto.Visible = true;
            this.gridColumn_Saldo_Previsto.VisibleIndex = 7;
            this.gridColumn_Saldo_Previsto.Width = 170;
            // 
            // gridColumn_Ultimo_Movimento
            // 
            this.gridColumn_Ultimo_Movimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Movimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Movimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Movimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Movimento.Caption = "Último Movimento";
            this.gridColumn_Ultimo_Movimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Movimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Movimento.FieldName = "GridCol_Ultimo_Movimento";
            this.gridColumn_Ultimo_Movimento.Name = "gridColumn_Ultimo_Movimento";
            this.gridColumn_Ultimo_Movimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Movimento.Visible = true;
            this.gridColumn_Ultimo_Movimento.VisibleIndex = 8;
            this.gridColumn_Ultimo_Movimento.Width = 90;
            // 
            // gridColumn_Bloqueado_Ate
            // 
            this.gridColumn_Bloqueado_Ate.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bloqueado_Ate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bloqueado_Ate.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bloqueado_Ate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bloqueado_Ate.Caption = "Bloqueado Até";
            this.gridColumn_Bloqueado_Ate.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Bloqueado_Ate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bloqueado_Ate.FieldName = "GridCol_Bloqueado_Ate";
            this.gridColumn_Bloqueado_Ate.Name = "gridColumn_Bloqueado_Ate";
            this.gridColumn_Bloqueado_Ate.OptionsColumn.FixedWidth = true;
            this.gridColumn_Bloqueado_Ate.Visible = true;
            this.gridColumn_Bloqueado_Ate.VisibleIndex = 9;
            this.gridColumn_Bloqueado_Ate.Width = 90;
            // 
            // gridColumn_Saldo_Compensado_Correntes
            // 
            this.gridColumn_Saldo_Compensado_Correntes.Caption = "Saldo Compensado (só contas correntes)";
            this.gridColumn_Saldo_Compensado_Correntes.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Compensado_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Compensado_Correntes.FieldName = "GridCol_Saldo_Compensado_Correntes";
            this.gridColumn_Saldo_Compensado_Correntes.Name = "gridColumn_Saldo_Compensado_Correntes";
            this.gridColumn_Saldo_Compensado_Correntes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Compensado_Correntes.Width = 150;
            // 
            // gridColumn_Saldo_Nao_Compensado_Correntes
            // 
            this.gridColumn_Saldo_Nao_Compensado_Correntes.Caption = "Saldo Não Compensado (só contas correntes)";
            this.gridColumn_Saldo_Nao_Compensado_Correntes.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Nao_Compensado_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Nao_Compensado_Correntes.FieldName = "GridCol_Saldo_Nao_Compensado_Correntes";
            this.gridColumn_Saldo_Nao_Compensado_Correntes.Name = "gridColumn_Saldo_Nao_Compensado_Correntes";
            this.gridColumn_Saldo_Nao_Compensado_Correntes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Nao_Compensado_Correntes.Width = 150;
            // 
            // gridColumn_Saldo_Previsto_Correntes
            // 
            this.gridColumn_Saldo_Previsto_Correntes.Caption = "Saldo Previsto (só contas correntes)";
            this.gridColumn_Saldo_Previsto_Correntes.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Previsto_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Previsto_Correntes.FieldName = "GridCol_Saldo_Previsto_Correntes";
            this.gridColumn_Saldo_Previsto_Correntes.Name = "gridColumn_Saldo_Previsto_Correntes";
            this.gridColumn_Saldo_Previsto_Correntes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Previsto_Correntes.Width = 150;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("ver_extrato", "image://svgimages/icon builder/business_bank.svg");
            // 
            // uscManutencao_Extrato_Bancario_Saldos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Saldos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Saldos";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Saldos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Saldos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Previsto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bloqueado_Ate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado_Correntes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado_Correntes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Previsto_Correntes;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
