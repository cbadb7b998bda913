namespace BriveVan.Faturamento.Vale
{
    partial class uscManutencao_Vales_Sintetico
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

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridControl_Vale_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Vale_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quem_Retirou = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Venda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vale_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Vale_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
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
            // gridControl_Vale_Sintetico
            // 
            this.gridControl_Vale_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Vale_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Vale_Sintetico.MainView = this.gridView_Vale_Sintetico;
            this.gridControl_Vale_Sintetico.Name = "gridControl_Vale_Sintetico";
            this.gridControl_Vale_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Vale_Sintetico.TabIndex = 6;
            this.gridControl_Vale_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Vale_Sintetico});
            // 
            // gridView_Vale_Sintetico
            // 
            this.gridView_Vale_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Emissao,
            this.gridColumn_Cliente,
            this.gridColumn_Quem_Retirou,
            this.gridColumn_Vendedor,
            this.gridColumn_Pedido_Venda,
            this.gridColumn_Situacao,
            this.gridColumn_Total,
            this.gridColumn_Pendente,
            this.gridColumn_Faturado,
            this.gridColumn_Cancelado,
            this.gridColumn_Filial,
            this.gridColumn_Cliente_Codigo,
            this.gridColumn_Cliente_Razao_Social,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Itens,
            this.gridColumn_Observacoes,
            this.gridColumn_Pkey});
            this.gridView_Vale_Sintetico.GridControl = this.gridControl_Vale_Sintetico;
            this.gridView_Vale_Sintetico.Name = "gridView_Vale_Sintetico";
            this.gridView_Vale_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} Registros encontrados")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 85;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 2;
            this.gridColumn_Cliente.Width = 220;
            // 
            // gridColumn_Quem_Retirou
            // 
            this.gridColumn_Quem_Retirou.Caption = "Quem Retirou";
            this.gridColumn_Quem_Retirou.FieldName = "GridCol_Quem_Retirou";
            this.gridColumn_Quem_Retirou.Name = "gridColumn_Quem_Retirou";
            this.gridColumn_Quem_Retirou.Visible = true;
            this.gridColumn_Quem_Retirou.VisibleIndex = 3;
            this.gridColumn_Quem_Retirou.Width = 150;
            // 
            // gridColumn_Vendedor
            // 
            this.gridColumn_Vendedor.Caption = "Vendedor";
            this.gridColumn_Vendedor.FieldName = "GridCol_Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.Visible = true;
            this.gridColumn_Vendedor.VisibleIndex = 4;
            this.gridColumn_Vendedor.Width = 110;
            // 
            // gridColumn_Pedido_Venda
            // 
            this.gridColumn_Pedido_Venda.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.Caption = "Pedido de Venda";
            this.gridColumn_Pedido_Venda.FieldName = "GridCol_Pedido_Venda";
            this.gridColumn_Pedido_Venda.Name = "gridColumn_Pedido_Venda";
            this.gridColumn_Pedido_Venda.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido_Venda.Visible = true;
            this.gridColumn_Pedido_Venda.VisibleIndex = 5;
            this.gridColumn_Pedido_Venda.Width = 85;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 6;
            this.gridColumn_Situacao.Width = 95;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total do Vale";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "GridCol_Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 7;
            this.gridColumn_Total.Width = 100;
            // 
            // gridColumn_Pendente
            // 
            this.gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pendente.Caption = "Pendente";
            this.gridColumn_Pendente.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pendente.FieldName = "GridCol_Pendente";
            this.gridColumn_Pendente.Name = "gridColumn_Pendente";
            this.gridColumn_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pendente", "{0:N2}")});
            this.gridColumn_Pendente.Visible = true;
            this.gridColumn_Pendente.VisibleIndex = 8;
            this.gridColumn_Pendente.Width = 100;
            // 
            // gridColumn_Faturado
            // 
            this.gridColumn_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Faturado.Caption = "Faturado";
            this.gridColumn_Faturado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faturado.FieldName = "GridCol_Faturado";
            this.gridColumn_Faturado.Name = "gridColumn_Faturado";
            this.gridColumn_Faturado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faturado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturado", "{0:N2}")});
            this.gridColumn_Faturado.Visible = true;
            this.gridColumn_Faturado.VisibleIndex = 9;
            this.gridColumn_Faturado.Width = 100;
            // 
            // gridColumn_Cancelado
            // 
            this.gridColumn_Cancelado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cancelado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cancelado.Caption = "Cancelado";
            this.gridColumn_Cancelado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Cancelado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Cancelado.FieldName = "GridCol_Cancelado";
            this.gridColumn_Cancelado.Name = "gridColumn_Cancelado";
            this.gridColumn_Cancelado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cancelado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Cancelado", "{0:N2}")});
            this.gridColumn_Cancelado.Visible = true;
            this.gridColumn_Cancelado.VisibleIndex = 10;
            this.gridColumn_Cancelado.Width = 100;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Width = 50;
            // 
            // gridColumn_Cliente_Codigo
            // 
            this.gridColumn_Cliente_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cliente_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cliente_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_Codigo.Caption = "Cód. Cliente";
            this.gridColumn_Cliente_Codigo.FieldName = "GridCol_Cliente_Codigo";
            this.gridColumn_Cliente_Codigo.Name = "gridColumn_Cliente_Codigo";
            this.gridColumn_Cliente_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente_Codigo.Width = 75;
            // 
            // gridColumn_Cliente_Razao_Social
            // 
            this.gridColumn_Cliente_Razao_Social.Caption = "Razão Social";
            this.gridColumn_Cliente_Razao_Social.FieldName = "GridCol_Cliente_Razao_Social";
            this.gridColumn_Cliente_Razao_Social.Name = "gridColumn_Cliente_Razao_Social";
            this.gridColumn_Cliente_Razao_Social.Width = 220;
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = "GridCol_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Width = 150;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "GridCol_Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens.Width = 50;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Width = 250;
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "Pkey";
            this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            this.gridColumn_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey.Width = 100;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
            // 
            // uscManutencao_Vales_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Vale_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Vales_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vale_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Vale_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Vale_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Vale_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quem_Retirou;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cancelado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Razao_Social;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
    }
}
