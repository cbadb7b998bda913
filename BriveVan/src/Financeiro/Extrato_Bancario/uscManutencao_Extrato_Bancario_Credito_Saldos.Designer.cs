namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Credito_Saldos
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Saldos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Saldos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CPF_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Movimentos = new DevExpress.XtraGrid.Columns.GridColumn();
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
                    this.gridColumn_Codigo,
                    this.gridColumn_Nome,
                    this.gridColumn_Razao_Social,
                    this.gridColumn_CPF_CNPJ,
                    this.gridColumn_Saldo,
                    this.gridColumn_Ultimo_Movimento,
                    this.gridColumn_Movimentos});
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
            this.gridColumn_Tipo.Width = 90;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0:N0} contas")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 80;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 2;
            this.gridColumn_Nome.Width = 220;
            // 
            // gridColumn_Razao_Social
            // 
            this.gridColumn_Razao_Social.Caption = "Razão Social";
            this.gridColumn_Razao_Social.FieldName = "GridCol_Razao_Social";
            this.gridColumn_Razao_Social.Name = "gridColumn_Razao_Social";
            this.gridColumn_Razao_Social.OptionsColumn.FixedWidth = true;
            this.gridColumn_Razao_Social.Visible = true;
            this.gridColumn_Razao_Social.VisibleIndex = 3;
            this.gridColumn_Razao_Social.Width = 260;
            // 
            // gridColumn_CPF_CNPJ
            // 
            this.gridColumn_CPF_CNPJ.Caption = "CPF/CNPJ";
            this.gridColumn_CPF_CNPJ.FieldName = "GridCol_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.Name = "gridColumn_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_CPF_CNPJ.Visible = true;
            this.gridColumn_CPF_CNPJ.VisibleIndex = 4;
            this.gridColumn_CPF_CNPJ.Width = 120;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo", "{0:N2}")});
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 5;
            this.gridColumn_Saldo.Width = 120;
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
            this.gridColumn_Ultimo_Movimento.VisibleIndex = 6;
            this.gridColumn_Ultimo_Movimento.Width = 90;
            // 
            // gridColumn_Movimentos
            // 
            this.gridColumn_Movimentos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Movimentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Movimentos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Movimentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Movimentos.Caption = "Movimentos";
            this.gridColumn_Movimentos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Movimentos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Movimentos.FieldName = "GridCol_Movimentos";
            this.gridColumn_Movimentos.Name = "gridColumn_Movimentos";
            this.gridColumn_Movimentos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Movimentos.Visible = true;
            this.gridColumn_Movimentos.VisibleIndex = 7;
            this.gridColumn_Movimentos.Width = 80;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("payment", "image://svgimages/outlook inspired/payment.svg");
            // 
            // uscManutencao_Extrato_Bancario_Credito_Saldos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Saldos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Credito_Saldos";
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Razao_Social;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CPF_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Movimentos;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
