namespace BriveVan.Servicos.Manutencao_Contratos
{
    partial class uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos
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
            this.gridControl_Pedidos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pedidos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Empresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Pedidos
            // 
            this.gridControl_Pedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Pedidos.MainView = this.gridView_Pedidos;
            this.gridControl_Pedidos.Name = "gridControl_Pedidos";
            this.gridControl_Pedidos.Size = new System.Drawing.Size(1020, 374);
            this.gridControl_Pedidos.TabIndex = 0;
            this.gridControl_Pedidos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pedidos});
            // 
            // gridView_Pedidos
            // 
            this.gridView_Pedidos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Emissao,
            this.gridColumn_Numero,
            this.gridColumn_Serie,
            this.gridColumn_Grupo,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Cliente,
            this.gridColumn_Filial,
            this.gridColumn_Filial_CNPJ,
            this.gridColumn_Filial_Cidade,
            this.gridColumn_Filial_UF,
            this.gridColumn_Empresa,
            this.gridColumn_Qtde,
            this.gridColumn_Valor_Unitario,
            this.gridColumn_Valor_Total,
            this.gridColumn_Mascara_Codigo,
            this.gridColumn_Mascara_Descricao});
            this.gridView_Pedidos.GridControl = this.gridControl_Pedidos;
            this.gridView_Pedidos.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde", this.gridColumn_Qtde, "{0:#,##0.######}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Total", this.gridColumn_Valor_Total, "{0:N2}")});
            this.gridView_Pedidos.Name = "gridView_Pedidos";
            this.gridView_Pedidos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 0;
            this.gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero", "{0} linhas")});
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 1;
            this.gridColumn_Numero.Width = 90;
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.Caption = "Série";
            this.gridColumn_Serie.FieldName = "GridCol_Serie";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.OptionsColumn.FixedWidth = true;
            this.gridColumn_Serie.Visible = true;
            this.gridColumn_Serie.VisibleIndex = 2;
            this.gridColumn_Serie.Width = 45;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "GridCol_Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 3;
            this.gridColumn_Grupo.Width = 130;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 4;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 5;
            this.gridColumn_Descricao.Width = 260;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 6;
            this.gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 7;
            this.gridColumn_Cliente.Width = 240;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 8;
            this.gridColumn_Filial.Width = 140;
            // 
            // gridColumn_Filial_CNPJ
            // 
            this.gridColumn_Filial_CNPJ.Caption = "CNPJ da Filial";
            this.gridColumn_Filial_CNPJ.FieldName = "GridCol_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.Name = "gridColumn_Filial_CNPJ";
            this.gridColumn_Filial_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_CNPJ.Width = 120;
            // 
            // gridColumn_Filial_Cidade
            // 
            this.gridColumn_Filial_Cidade.Caption = "Cidade da Filial";
            this.gridColumn_Filial_Cidade.FieldName = "GridCol_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Name = "gridColumn_Filial_Cidade";
            this.gridColumn_Filial_Cidade.Width = 120;
            // 
            // gridColumn_Filial_UF
            // 
            this.gridColumn_Filial_UF.Caption = "UF da Filial";
            this.gridColumn_Filial_UF.FieldName = "GridCol_Filial_UF";
            this.gridColumn_Filial_UF.Name = "gridColumn_Filial_UF";
            this.gridColumn_Filial_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial_UF.Width = 45;
            // 
            // gridColumn_Empresa
            // 
            this.gridColumn_Empresa.Caption = "Empresa";
            this.gridColumn_Empresa.FieldName = "GridCol_Empresa";
            this.gridColumn_Empresa.Name = "gridColumn_Empresa";
            this.gridColumn_Empresa.Width = 120;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Quantidade";
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "GridCol_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde", "{0:#,##0.######}")});
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 9;
            this.gridColumn_Qtde.Width = 95;
            // 
            // gridColumn_Valor_Unitario
            // 
            this.gridColumn_Valor_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Unitario.Caption = "Valor Unitário";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatString = "{0:#,##0.00####}";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Unitario.FieldName = "GridCol_Valor_Unitario";
            this.gridColumn_Valor_Unitario.Name = "gridColumn_Valor_Unitario";
            this.gridColumn_Valor_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Unitario.Visible = true;
            this.gridColumn_Valor_Unitario.VisibleIndex = 10;
            this.gridColumn_Valor_Unitario.Width = 95;
            // 
            // gridColumn_Valor_Total
            // 
            this.gridColumn_Valor_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Total.Caption = "Valor Total";
            this.gridColumn_Valor_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Total.FieldName = "GridCol_Valor_Total";
            this.gridColumn_Valor_Total.Name = "gridColumn_Valor_Total";
            this.gridColumn_Valor_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Total", "{0:N2}")});
            this.gridColumn_Valor_Total.Visible = true;
            this.gridColumn_Valor_Total.VisibleIndex = 11;
            this.gridColumn_Valor_Total.Width = 105;
            // 
            // gridColumn_Mascara_Codigo
            // 
            this.gridColumn_Mascara_Codigo.Caption = "Código do Cliente";
            this.gridColumn_Mascara_Codigo.FieldName = "GridCol_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.Name = "gridColumn_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Mascara_Codigo.Width = 120;
            // 
            // gridColumn_Mascara_Descricao
            // 
            this.gridColumn_Mascara_Descricao.Caption = "Descrição do Cliente";
            this.gridColumn_Mascara_Descricao.FieldName = "GridCol_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Name = "gridColumn_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Width = 300;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1020, 36);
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
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(651, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Pedidos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos";
            this.Size = new System.Drawing.Size(1020, 374);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Pedidos;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Descricao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Empresa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Total;
    }
}
