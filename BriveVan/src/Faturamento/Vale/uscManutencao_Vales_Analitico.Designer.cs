namespace BriveVan.Faturamento.Vale
{
    partial class uscManutencao_Vales_Analitico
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            gridControl_Vale_Analitico = new DevExpress.XtraGrid.GridControl();
            gridView_Vale_Analitico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pedido_Venda = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Faturada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Cancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Cliente_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quem_Retirou = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vale_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Vale_Analitico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Vale_Analitico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
            // 
            // gridControl_Vale_Analitico
            // 
            gridControl_Vale_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Vale_Analitico.Location = new System.Drawing.Point(0, 36);
            gridControl_Vale_Analitico.MainView = gridView_Vale_Analitico;
            gridControl_Vale_Analitico.Name = "gridControl_Vale_Analitico";
            gridControl_Vale_Analitico.Size = new System.Drawing.Size(909, 452);
            gridControl_Vale_Analitico.TabIndex = 6;
            gridControl_Vale_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Vale_Analitico });
            // 
            // gridView_Vale_Analitico
            // 
            gridView_Vale_Analitico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Codigo, gridColumn_Emissao, gridColumn_Cliente, gridColumn_Pedido_Venda, gridColumn_Situacao, gridColumn_Produto_Codigo, gridColumn_Produto, gridColumn_Unidade, gridColumn_Qtde, gridColumn_Qtde_Pendente, gridColumn_Qtde_Faturada, gridColumn_Qtde_Cancelada, gridColumn_Unitario, gridColumn_Total, gridColumn_Pendente, gridColumn_Faturado, gridColumn_Cancelado, gridColumn_Filial, gridColumn_Cliente_Codigo, gridColumn_Quem_Retirou, gridColumn_Vendedor, gridColumn_Almoxarifado, gridColumn_Sequencia, gridColumn_Pkey, gridColumn_Vale_Pkey });
            gridView_Vale_Analitico.GridControl = gridControl_Vale_Analitico;
            gridView_Vale_Analitico.Name = "gridView_Vale_Analitico";
            gridView_Vale_Analitico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Codigo.Caption = "Vale";
            gridColumn_Codigo.FieldName = "GridCol_Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} Registros encontrados") });
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 0;
            gridColumn_Codigo.Width = 85;
            // 
            // gridColumn_Emissao
            // 
            gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.Caption = "Emissão";
            gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Emissao.FieldName = "GridCol_Emissao";
            gridColumn_Emissao.Name = "gridColumn_Emissao";
            gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            gridColumn_Emissao.Visible = true;
            gridColumn_Emissao.VisibleIndex = 1;
            gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Cliente
            // 
            gridColumn_Cliente.Caption = "Cliente";
            gridColumn_Cliente.FieldName = "GridCol_Cliente";
            gridColumn_Cliente.Name = "gridColumn_Cliente";
            gridColumn_Cliente.Visible = true;
            gridColumn_Cliente.VisibleIndex = 2;
            gridColumn_Cliente.Width = 180;
            // 
            // gridColumn_Pedido_Venda
            // 
            gridColumn_Pedido_Venda.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Pedido_Venda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Pedido_Venda.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pedido_Venda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Pedido_Venda.Caption = "Pedido de Venda";
            gridColumn_Pedido_Venda.FieldName = "GridCol_Pedido_Venda";
            gridColumn_Pedido_Venda.Name = "gridColumn_Pedido_Venda";
            gridColumn_Pedido_Venda.OptionsColumn.FixedWidth = true;
            gridColumn_Pedido_Venda.Visible = true;
            gridColumn_Pedido_Venda.VisibleIndex = 3;
            gridColumn_Pedido_Venda.Width = 85;
            // 
            // gridColumn_Situacao
            // 
            gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "GridCol_Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            gridColumn_Situacao.Visible = true;
            gridColumn_Situacao.VisibleIndex = 4;
            gridColumn_Situacao.Width = 95;
            // 
            // gridColumn_Produto_Codigo
            // 
            gridColumn_Produto_Codigo.Caption = "Cód. Produto";
            gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            gridColumn_Produto_Codigo.Visible = true;
            gridColumn_Produto_Codigo.VisibleIndex = 5;
            gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            gridColumn_Produto.Caption = "Produto";
            gridColumn_Produto.FieldName = "GridCol_Produto";
            gridColumn_Produto.Name = "gridColumn_Produto";
            gridColumn_Produto.Visible = true;
            gridColumn_Produto.VisibleIndex = 6;
            gridColumn_Produto.Width = 250;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.Caption = "Un.";
            gridColumn_Unidade.FieldName = "GridCol_Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 7;
            gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Qtde
            // 
            gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde.Caption = "Qtde";
            gridColumn_Qtde.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde.FieldName = "GridCol_Qtde";
            gridColumn_Qtde.Name = "gridColumn_Qtde";
            gridColumn_Qtde.OptionsColumn.FixedWidth = true;
            gridColumn_Qtde.Visible = true;
            gridColumn_Qtde.VisibleIndex = 8;
            gridColumn_Qtde.Width = 80;
            // 
            // gridColumn_Qtde_Pendente
            // 
            gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Pendente.FieldName = "GridCol_Qtde_Pendente";
            gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            gridColumn_Qtde_Pendente.OptionsColumn.FixedWidth = true;
            gridColumn_Qtde_Pendente.Visible = true;
            gridColumn_Qtde_Pendente.VisibleIndex = 9;
            gridColumn_Qtde_Pendente.Width = 80;
            // 
            // gridColumn_Qtde_Faturada
            // 
            gridColumn_Qtde_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Faturada.Caption = "Qtde Faturada";
            gridColumn_Qtde_Faturada.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Qtde_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Faturada.FieldName = "GridCol_Qtde_Faturada";
            gridColumn_Qtde_Faturada.Name = "gridColumn_Qtde_Faturada";
            gridColumn_Qtde_Faturada.OptionsColumn.FixedWidth = true;
            gridColumn_Qtde_Faturada.Visible = true;
            gridColumn_Qtde_Faturada.VisibleIndex = 10;
            gridColumn_Qtde_Faturada.Width = 80;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Cancelada.FieldName = "GridCol_Qtde_Cancelada";
            gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            gridColumn_Qtde_Cancelada.OptionsColumn.FixedWidth = true;
            gridColumn_Qtde_Cancelada.Visible = true;
            gridColumn_Qtde_Cancelada.VisibleIndex = 11;
            gridColumn_Qtde_Cancelada.Width = 80;
            // 
            // gridColumn_Unitario
            // 
            gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario.Caption = "Unitário";
            gridColumn_Unitario.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Unitario.FieldName = "GridCol_Unitario";
            gridColumn_Unitario.Name = "gridColumn_Unitario";
            gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            gridColumn_Unitario.Visible = true;
            gridColumn_Unitario.VisibleIndex = 12;
            gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Total
            // 
            gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total.Caption = "Total";
            gridColumn_Total.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total.FieldName = "GridCol_Total";
            gridColumn_Total.Name = "gridColumn_Total";
            gridColumn_Total.OptionsColumn.FixedWidth = true;
            gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}") });
            gridColumn_Total.Visible = true;
            gridColumn_Total.VisibleIndex = 13;
            gridColumn_Total.Width = 100;
            // 
            // gridColumn_Pendente
            // 
            gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Pendente.Caption = "Pendente";
            gridColumn_Pendente.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Pendente.FieldName = "GridCol_Pendente";
            gridColumn_Pendente.Name = "gridColumn_Pendente";
            gridColumn_Pendente.OptionsColumn.FixedWidth = true;
            gridColumn_Pendente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pendente", "{0:N2}") });
            gridColumn_Pendente.Visible = true;
            gridColumn_Pendente.VisibleIndex = 14;
            gridColumn_Pendente.Width = 100;
            // 
            // gridColumn_Faturado
            // 
            gridColumn_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Faturado.Caption = "Faturado";
            gridColumn_Faturado.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Faturado.FieldName = "GridCol_Faturado";
            gridColumn_Faturado.Name = "gridColumn_Faturado";
            gridColumn_Faturado.OptionsColumn.FixedWidth = true;
            gridColumn_Faturado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Faturado", "{0:N2}") });
            gridColumn_Faturado.Visible = true;
            gridColumn_Faturado.VisibleIndex = 15;
            gridColumn_Faturado.Width = 100;
            // 
            // gridColumn_Cancelado
            // 
            gridColumn_Cancelado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Cancelado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Cancelado.Caption = "Cancelado";
            gridColumn_Cancelado.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Cancelado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Cancelado.FieldName = "GridCol_Cancelado";
            gridColumn_Cancelado.Name = "gridColumn_Cancelado";
            gridColumn_Cancelado.OptionsColumn.FixedWidth = true;
            gridColumn_Cancelado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Cancelado", "{0:N2}") });
            gridColumn_Cancelado.Visible = true;
            gridColumn_Cancelado.VisibleIndex = 16;
            gridColumn_Cancelado.Width = 100;
            // 
            // gridColumn_Filial
            // 
            gridColumn_Filial.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Filial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Filial.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Filial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Filial.Caption = "Filial";
            gridColumn_Filial.FieldName = "GridCol_Filial";
            gridColumn_Filial.Name = "gridColumn_Filial";
            gridColumn_Filial.OptionsColumn.FixedWidth = true;
            gridColumn_Filial.Width = 50;
            // 
            // gridColumn_Cliente_Codigo
            // 
            gridColumn_Cliente_Codigo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Cliente_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Cliente_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Cliente_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Cliente_Codigo.Caption = "Cód. Cliente";
            gridColumn_Cliente_Codigo.FieldName = "GridCol_Cliente_Codigo";
            gridColumn_Cliente_Codigo.Name = "gridColumn_Cliente_Codigo";
            gridColumn_Cliente_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Cliente_Codigo.Width = 75;
            // 
            // gridColumn_Quem_Retirou
            // 
            gridColumn_Quem_Retirou.Caption = "Quem Retirou";
            gridColumn_Quem_Retirou.FieldName = "GridCol_Quem_Retirou";
            gridColumn_Quem_Retirou.Name = "gridColumn_Quem_Retirou";
            gridColumn_Quem_Retirou.Width = 150;
            // 
            // gridColumn_Vendedor
            // 
            gridColumn_Vendedor.Caption = "Vendedor";
            gridColumn_Vendedor.FieldName = "GridCol_Vendedor";
            gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            gridColumn_Vendedor.Width = 110;
            // 
            // gridColumn_Almoxarifado
            // 
            gridColumn_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Almoxarifado.FieldName = "GridCol_Almoxarifado";
            gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            gridColumn_Almoxarifado.Width = 150;
            // 
            // gridColumn_Sequencia
            // 
            gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Sequencia.Caption = "Seq.";
            gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            gridColumn_Sequencia.Width = 45;
            // 
            // gridColumn_Pkey
            // 
            gridColumn_Pkey.Caption = "Pkey";
            gridColumn_Pkey.FieldName = "GridCol_Pkey";
            gridColumn_Pkey.Name = "gridColumn_Pkey";
            gridColumn_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            gridColumn_Pkey.Width = 100;
            // 
            // gridColumn_Vale_Pkey
            // 
            gridColumn_Vale_Pkey.Caption = "Vale Pkey";
            gridColumn_Vale_Pkey.FieldName = "GridCol_Vale_Pkey";
            gridColumn_Vale_Pkey.Name = "gridColumn_Vale_Pkey";
            gridColumn_Vale_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            gridColumn_Vale_Pkey.Width = 100;
            // 
            // uscManutencao_Vales_Analitico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Vale_Analitico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Vales_Analitico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Vale_Analitico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Vale_Analitico).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Vale_Analitico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Vale_Analitico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Faturada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cancelado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quem_Retirou;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vale_Pkey;
    }
}
